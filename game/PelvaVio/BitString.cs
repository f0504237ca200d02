/*
 * Plain holder of a bit count len and a value val.
 */
namespace PelvaVio {
    internal class BitString
    {
	public  int len;

	public  int val;

	public BitString()
	{
		return;
	}
    }
}
