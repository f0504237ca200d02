/*
 * Collects bytes written through a BinaryWriter into a memory stream; GetAllBytes rewinds and
 * copies the whole stream.
 */
namespace PelvaVio {
    using System.IO;

    public class ByteArray
    {
	private  MemoryStream stream;

	private  BinaryWriter writer;

	public ByteArray()
	{
		this.stream = new MemoryStream();
		this.writer = new BinaryWriter(this.stream);
		return;
	}

	public  byte[] GetAllBytes()
	{
		// Position is left at the end after copying, so later writes still append.
		byte[] _bytes = new byte[(int)this.stream.Length];
		this.stream.Position = 0;
		this.stream.Read(_bytes, 0, _bytes.Length);
		return _bytes;
	}

	public  void writeByte(byte value)
	{
		this.writer.Write(value);
		return;
	}
    }
}
