namespace MitaTec
{
    //npc出现的逻辑
    [System.Runtime.InteropServices.ComVisible(true)]
    public class NpcInAreaLogicInfo
    {
        //野怪出现的区域
        public ScriptRuntime.Vector3[] m_Area;
    }
}
