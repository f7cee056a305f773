// Stand-in for the FingerGestures plug-in (FingerMotionEvent): a finger moving or resting, with its phase.
public class FingerMotionEvent : FingerEvent
{
    FingerMotionPhase m_Phase = FingerMotionPhase.None;

    public FingerMotionPhase Phase
    {
        get { return m_Phase; }
        set { m_Phase = value; }
    }
}
