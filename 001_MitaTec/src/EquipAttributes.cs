/// <summary>
/// Plain data holder made only of public float fields with no methods, so every value starts at
/// zero. Most stats come in numbered pairs such as HpMax1/HpMax2, FireDam1/FireDam2 and Spd1/Spd2.
/// Single fields cover values such as Cri, Pow, RealDamage, the defence strike and reduce values,
/// and the two PvP values.
/// </summary>
public class EquipAttributes
{
	public float HpMax1;
	public float HpMax2;
	public float EpMax1;
	public float EpMax2;
	public float Ad1;
	public float Ad2;
	public float Adp1;
	public float Adp2;
	public float Mdp1;
	public float Mdp2;
	public float Cri;
	public float Pow;
	public float BackHitPow;
	public float CrackPow;
	public float HpRecover1;
	public float Hprecover2;
	public float EpRecover1;
	public float EpRecover2;
	public float Spd1;
	public float Spd2;
	public float FireDam1;
	public float FireDam2;
	public float FireErd1;
	public float FireErd2;
	public float IceDam1;
	public float IceDam2;
	public float IceErd1;
	public float IceErd2;
	public float PoisonDam1;
	public float PoisonDam2;
	public float PoisonErd1;
	public float PoisonErd2;
	public float RealDamage;
	public float DamageResist;
	public float ADefenceStrike;
	public float MDefenceStrike;
	public float ADefenceReduce;
	public float MDefenceReduce;
	public float BlockStrike;
	public float PvpDamage;
	public float PvpHp;
}
