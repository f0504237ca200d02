/*
 * Effect type codes, mostly set explicitly; no member takes 9 or 14 through 29.
 */
namespace PelvaVio
{
    enum EffectType
{
	EnemyDamage = 0,
	MeDamage	= 1,
	EnemyCrit = 2,
	MeCrit = 3,
	EnemyBlock = 4,
	MeBlock = 5,
	EnemyMiss = 6,
	MeMiss = 7,
	Heal	= 8,
	SystemText = 10,
	GetItems = 11,
	MoveUpForTips = 12,
	MoveUpForTipsAgain = 13,
	Achievement = 30,
	MoveHorizontal = 31,
	ChangeAlpha	= 32,
	PlayProps = 33,
	/// <summary>
	/// From here, values continue implicitly after PlayProps, giving 34, 35 and 36.
	/// </summary>
	CritDamage,
	CritHeal,
	Normal,
}
}
