namespace StorySystem.CommonCommands
{
    /// <summary>
    /// wait(ms): holds its command list until ms milliseconds after the tick it started in.
    /// </summary>
    public sealed class WaitCommand : SimpleStoryCommandBase<WaitCommand, StoryValueParam<long>>
    {
        private long m_StartTime = -1;

        protected override void ResetState()
        {
            m_StartTime = -1;
        }

        protected override bool ExecCommand(StoryInstance instance, StoryValueParam<long> _params, long currentTime)
        {
            if (m_StartTime < 0)
            {
                m_StartTime = currentTime;
            }
            return currentTime - m_StartTime < _params.Param1Value;
        }
    }
}
