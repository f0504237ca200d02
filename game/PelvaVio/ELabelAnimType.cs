/*
 * Label animation types in three groups of four, numbered from 1, 11 and 21.
 */
namespace PelvaVio
{
    public enum ELabelAnimType
{
	tp1 = 1,
	tp2,
	tp3,
	tp4,
	ts1 = 11,
	ts2,
	ts3,
	ts4,
	ta1 = 21,
	ta2,
	ta3,
	ta4,
}
}
