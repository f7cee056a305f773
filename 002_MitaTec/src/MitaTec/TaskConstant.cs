/*
 * Holds the task type values for chest tasks as a nested enum, each value set explicitly.
 */
namespace MitaTec
{
    /// <summary>
    /// 任务相关常量。宝箱类任务的类型值就是宝箱所属副本的场景 id（AFKReward.GetChest/AddMpveChest 按它分派）。
    /// </summary>
    public class TaskConstant
    {
        public enum TaskType
        {
            TASK_TYPE_ATTEMPT_CHEST = 4011,
            TASK_TYPE_PLATFORM_CHEST = 4031,
            TASK_TYPE_MOBA_CHEST = 4032,
        }
    }
}
