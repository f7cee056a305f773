/*
 * Stores one set of character attributes, nine ints and nineteen floats, each read through a
 * property and changed only through its Set* method. Every setter hands the stored value, the
 * argument and the Operate_Type to UpdateAttr and keeps what it returns. The whole rule for how a
 * change applies therefore lives in the two UpdateAttr overloads, which CharacterInfo also calls
 * for hit points, energy and rage. CopyFrom copies a full set from another instance, and the
 * static Key is a single value shared by all instances.
 */
namespace MitaTec
{
    /// <summary>
    /// A character's attributes. CharacterInfo holds two: the base values (from the tables) and the
    /// actual values the fight uses. Every Set* takes an Operate_Type: OT_Absolute replaces the value,
    /// OT_Relative adds to it.
    /// </summary>
    public class CharacterProperty
    {
        /// <summary>
        /// Plain read of the stored value; nothing in this class keeps it above zero or ties it to
        /// any other attribute.
        /// </summary>
        public int HpMax
        {
            get { return m_HpMax; }
        }

        /// <summary>
        /// 1000 with OT_Relative 200 gives 1200, and with OT_Absolute 200 gives 200; int setters
        /// also take OT_AddBit and OT_RemoveBit, which treat the value as bits.
        /// </summary>
        public void SetHpMax(Operate_Type opType, int val)
        {
            m_HpMax = UpdateAttr(m_HpMax, val, opType);
        }

        public int EnergyMax
        {
            get { return m_EnergyMax; }
        }

        public void SetEnergyMax(Operate_Type opType, int val)
        {
            m_EnergyMax = UpdateAttr(m_EnergyMax, val, opType);
        }

        public int RageMax
        {
            get { return m_RageMax; }
        }

        public void SetRageMax(Operate_Type opType, int val)
        {
            m_RageMax = UpdateAttr(m_RageMax, val, opType);
        }

        public int HpRecover
        {
            get { return m_HpRecover; }
        }

        public void SetHpRecover(Operate_Type opType, int val)
        {
            m_HpRecover = UpdateAttr(m_HpRecover, val, opType);
        }

        public int EnergyRecover
        {
            get { return m_EnergyRecover; }
        }

        public void SetEnergyRecover(Operate_Type opType, int val)
        {
            m_EnergyRecover = UpdateAttr(m_EnergyRecover, val, opType);
        }

        public int AttackBase
        {
            get { return m_AttackBase; }
        }

        public void SetAttackBase(Operate_Type opType, int val)
        {
            m_AttackBase = UpdateAttr(m_AttackBase, val, opType);
        }

        public int ADefenceBase
        {
            get { return m_ADefenceBase; }
        }

        public void SetADefenceBase(Operate_Type opType, int val)
        {
            m_ADefenceBase = UpdateAttr(m_ADefenceBase, val, opType);
        }

        public int MDefenceBase
        {
            get { return m_MDefenceBase; }
        }

        public void SetMDefenceBase(Operate_Type opType, int val)
        {
            m_MDefenceBase = UpdateAttr(m_MDefenceBase, val, opType);
        }

        public int RealDamage
        {
            get { return m_RealDamage; }
        }

        public void SetRealDamage(Operate_Type opType, int val)
        {
            m_RealDamage = UpdateAttr(m_RealDamage, val, opType);
        }

        public float Critical
        {
            get { return m_Critical; }
        }

        /// <summary>
        /// Float setters change the value only for OT_Absolute and OT_Relative, since the float
        /// UpdateAttr returns a bit operation's input as it was.
        /// </summary>
        public void SetCritical(Operate_Type opType, float val)
        {
            m_Critical = UpdateAttr(m_Critical, val, opType);
        }

        public float CriticalPow
        {
            get { return m_CriticalPow; }
        }

        public void SetCriticalPow(Operate_Type opType, float val)
        {
            m_CriticalPow = UpdateAttr(m_CriticalPow, val, opType);
        }

        public float CriticalBackHitPow
        {
            get { return m_CriticalBackHitPow; }
        }

        public void SetCriticalBackHitPow(Operate_Type opType, float val)
        {
            m_CriticalBackHitPow = UpdateAttr(m_CriticalBackHitPow, val, opType);
        }

        public float CriticalCrackPow
        {
            get { return m_CriticalCrackPow; }
        }

        public void SetCriticalCrackPow(Operate_Type opType, float val)
        {
            m_CriticalCrackPow = UpdateAttr(m_CriticalCrackPow, val, opType);
        }

        public float FireDamage
        {
            get { return m_FireDamage; }
        }

        public void SetFireDamage(Operate_Type opType, float val)
        {
            m_FireDamage = UpdateAttr(m_FireDamage, val, opType);
        }

        public float FireERD
        {
            get { return m_FireERD; }
        }

        public void SetFireERD(Operate_Type opType, float val)
        {
            m_FireERD = UpdateAttr(m_FireERD, val, opType);
        }

        public float IceDamage
        {
            get { return m_IceDamage; }
        }

        public void SetIceDamage(Operate_Type opType, float val)
        {
            m_IceDamage = UpdateAttr(m_IceDamage, val, opType);
        }

        public float IceERD
        {
            get { return m_IceERD; }
        }

        public void SetIceERD(Operate_Type opType, float val)
        {
            m_IceERD = UpdateAttr(m_IceERD, val, opType);
        }

        public float PoisonDamage
        {
            get { return m_PoisonDamage; }
        }

        public void SetPoisonDamage(Operate_Type opType, float val)
        {
            m_PoisonDamage = UpdateAttr(m_PoisonDamage, val, opType);
        }

        public float PoisonERD
        {
            get { return m_PoisonERD; }
        }

        public void SetPoisonERD(Operate_Type opType, float val)
        {
            m_PoisonERD = UpdateAttr(m_PoisonERD, val, opType);
        }

        public float Weight
        {
            get { return m_Weight; }
        }

        public void SetWeight(Operate_Type opType, float val)
        {
            m_Weight = UpdateAttr(m_Weight, val, opType);
        }

        public float DamageResist
        {
            get { return m_DamageResist; }
        }

        public void SetDamageResist(Operate_Type opType, float val)
        {
            m_DamageResist = UpdateAttr(m_DamageResist, val, opType);
        }

        public float Rps
        {
            get { return m_Rps; }
        }

        public void SetRps(Operate_Type opType, float val)
        {
            m_Rps = UpdateAttr(m_Rps, val, opType);
        }

        public float AttackRange
        {
            get { return m_AttackRange; }
        }

        public void SetAttackRange(Operate_Type opType, float val)
        {
            m_AttackRange = UpdateAttr(m_AttackRange, val, opType);
        }

        public float MoveSpeed
        {
            get { return m_MoveSpeed; }
        }

        public void SetMoveSpeed(Operate_Type opType, float val)
        {
            m_MoveSpeed = UpdateAttr(m_MoveSpeed, val, opType);
        }

        public float RunSpeed
        {
            get { return m_RunSpeed; }
        }

        public void SetRunSpeed(Operate_Type opType, float val)
        {
            m_RunSpeed = UpdateAttr(m_RunSpeed, val, opType);
        }

        public float WalkSpeed
        {
            get { return m_WalkSpeed; }
        }

        public void SetWalkSpeed(Operate_Type opType, float val)
        {
            m_WalkSpeed = UpdateAttr(m_WalkSpeed, val, opType);
        }

        public float PvpHp
        {
            get { return m_PvpHp; }
        }

        public void SetPvpHp(Operate_Type opType, float val)
        {
            m_PvpHp = UpdateAttr(m_PvpHp, val, opType);
        }

        public float PvpDamage
        {
            get { return m_PvpDamage; }
        }

        public void SetPvpDamage(Operate_Type opType, float val)
        {
            m_PvpDamage = UpdateAttr(m_PvpDamage, val, opType);
        }

        /// <summary>
        /// 渠道号，由 LobbyClient.PropertyKey 拷入
        /// </summary>
        public static int Key
        {
            get { return m_Key; }
            set { m_Key = value; }
        }

        /// <summary>
        /// Copies every value of another property set into this one.
        /// </summary>
        public void CopyFrom(CharacterProperty other)
        {
            // A null source leaves every value unchanged instead of throwing.
            if (other == null)
            {
                return;
            }

            // Copies all 28 stored attributes field by field; an attribute added to the class must
            // be added here as well, or a copy will keep its old value.
            m_HpMax = other.m_HpMax;
            m_EnergyMax = other.m_EnergyMax;
            m_RageMax = other.m_RageMax;
            m_HpRecover = other.m_HpRecover;
            m_EnergyRecover = other.m_EnergyRecover;
            m_AttackBase = other.m_AttackBase;
            m_ADefenceBase = other.m_ADefenceBase;
            m_MDefenceBase = other.m_MDefenceBase;
            m_RealDamage = other.m_RealDamage;
            m_Critical = other.m_Critical;
            m_CriticalPow = other.m_CriticalPow;
            m_CriticalBackHitPow = other.m_CriticalBackHitPow;
            m_CriticalCrackPow = other.m_CriticalCrackPow;
            m_FireDamage = other.m_FireDamage;
            m_FireERD = other.m_FireERD;
            m_IceDamage = other.m_IceDamage;
            m_IceERD = other.m_IceERD;
            m_PoisonDamage = other.m_PoisonDamage;
            m_PoisonERD = other.m_PoisonERD;
            m_Weight = other.m_Weight;
            m_DamageResist = other.m_DamageResist;
            m_Rps = other.m_Rps;
            m_AttackRange = other.m_AttackRange;
            m_MoveSpeed = other.m_MoveSpeed;
            m_RunSpeed = other.m_RunSpeed;
            m_WalkSpeed = other.m_WalkSpeed;
            m_PvpHp = other.m_PvpHp;
            m_PvpDamage = other.m_PvpDamage;
        }

        /// <summary>
        /// OT_Absolute returns inc, OT_Relative returns val + inc, OT_AddBit ORs inc in and
        /// OT_RemoveBit clears inc's bits. With val 6 (0b110) and inc 3 (0b011) this gives Absolute
        /// 3, Relative 9, AddBit 7 and RemoveBit 4.
        /// </summary>
        public static int UpdateAttr(int val, int inc, Operate_Type opType)
        {
            if (opType == Operate_Type.OT_Absolute)
            {
                return inc;
            }
            else if (opType == Operate_Type.OT_Relative)
            {
                return val + inc;
            }
            else if (opType == Operate_Type.OT_AddBit)
            {
                return val | inc;
            }
            else if (opType == Operate_Type.OT_RemoveBit)
            {
                return val & ~inc;
            }
            // Reached only for an Operate_Type that none of the four branches match, which leaves
            // the value unchanged.
            return val;
        }

        /// <summary>
        /// Only OT_Absolute, which returns inc, and OT_Relative, which returns val + inc, change
        /// the value; OT_AddBit, OT_RemoveBit and any other type return val. With val 1.5 and inc
        /// 0.25, Relative gives 1.75.
        /// </summary>
        public static float UpdateAttr(float val, float inc, Operate_Type opType)
        {
            if (opType == Operate_Type.OT_Absolute)
            {
                return inc;
            }
            else if (opType == Operate_Type.OT_Relative)
            {
                return val + inc;
            }
            return val;
        }

        /// <summary>
        /// Every attribute starts at 0 in a new instance, so CharacterInfo.Reset, which creates new
        /// instances, returns them all to 0.
        /// </summary>
        private int m_HpMax;
        private int m_EnergyMax;
        private int m_RageMax;
        private int m_HpRecover;
        private int m_EnergyRecover;
        private int m_AttackBase;
        private int m_ADefenceBase;
        private int m_MDefenceBase;
        private int m_RealDamage;
        /// <summary>
        /// From here on the attributes are floats and change through the float UpdateAttr.
        /// </summary>
        private float m_Critical;
        private float m_CriticalPow;
        private float m_CriticalBackHitPow;
        private float m_CriticalCrackPow;
        private float m_FireDamage;
        private float m_FireERD;
        private float m_IceDamage;
        private float m_IceERD;
        private float m_PoisonDamage;
        private float m_PoisonERD;
        private float m_Weight;
        private float m_DamageResist;
        private float m_Rps;
        private float m_AttackRange;
        private float m_MoveSpeed;
        private float m_RunSpeed;
        private float m_WalkSpeed;
        private float m_PvpHp;
        private float m_PvpDamage;
        /// <summary>
        /// Static field behind Key: one value for every instance, starting at 0, untouched by
        /// CopyFrom and by new instances.
        /// </summary>
        private static int m_Key;
    }
}
