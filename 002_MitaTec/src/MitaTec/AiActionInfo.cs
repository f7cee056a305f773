/*
 * Wraps one AiActionConfig together with the start times of its current and last run. Each method
 * answers one question: whether the action may start now (cooldown, distance, health ratios, npc
 * type, chance), or whether a running action has lasted long enough.
 */
namespace MitaTec
{
    /// <summary>
    /// One configured npc AI action (AiActionConfig) and its run times: the conditions under
    /// which it may start, and when it is over.
    /// </summary>
    public class AiActionInfo
    {
        public AiActionInfo(AiActionConfig config)
        {
            Config = config;
        }

        public AiActionConfig Config;
        public long StartTime;
        // 上次结束的时间，冷却从此算起
        public long LastStartTime;

        public bool IsSatifyCD(long now)
        {
            return now - LastStartTime >= Config.CoolDown;
        }

        public bool IsSatifyDis(float distance)
        {
            // The Min bound is inclusive. With Min 2 and Max 0, a distance of 50 passes, since a
            // Max of 0 or less means no upper bound.
            return distance >= Config.MinDistance && (Config.MaxDistance <= 0 || distance <= Config.MaxDistance);
        }

        public bool IsSatisfySelfHp(float hp, float hpMax)
        {
            return IsInRange(hp, hpMax, Config.SelfHpMin, Config.SelfHpMax);
        }

        public bool IsSatisfyTargetHp(float hp, float hpMax)
        {
            return IsInRange(hp, hpMax, Config.TargetHpMin, Config.TargetHpMax);
        }

        /// <summary>
        /// Without an owner (maximum 0) the condition holds.
        /// </summary>
        public bool IsStatisfyOwnerHp(float hp, float hpMax)
        {
            return hpMax <= 0 || IsInRange(hp, hpMax, Config.OwnerHpMin, Config.OwnerHpMax);
        }

        public bool IsSatifyUser(NpcInfo npc)
        {
            return Config.NpcType <= 0 || npc.NpcType == Config.NpcType;
        }

        public bool IsLuckyEnough()
        {
            return Helper.Random.Next(100) < Config.Rate;
        }

        public bool IsTimeOut(long now)
        {
            // With LastTime 3000 and a start at 10000, the action is over at now = 13000. A
            // LastTime of 0 or less never ends the action.
            return Config.LastTime > 0 && now - StartTime >= Config.LastTime;
        }

        private static bool IsInRange(float hp, float hpMax, float min, float max)
        {
            // A maximum of 0 or less makes the ratio 0, which passes only when min is 0 or below.
            // An hp of 300 out of 1000 gives a ratio of 0.3.
            float percent = hpMax > 0 ? hp / hpMax : 0f;
            return percent >= min && percent <= max;
        }
    }
}
