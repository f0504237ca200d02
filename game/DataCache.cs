/*
 * Collects profiler samples in a fixed pool of reusable ProfilerData objects and serializes them
 * to a file with BinaryFormatter. The constructor empties the file and then keeps it open for
 * appending. Append fills the next slot, and when every slot is already full it first writes the
 * whole array and starts again at slot zero. SettleAtOnce writes only the filled slots and closes
 * the stream. Every write appends a separate serialized array, so the file holds a sequence of
 * arrays.
 */
using System.IO;
using ProfilerDataNS;
using System.Runtime.Serialization.Formatters.Binary;

public class DataCache
{
    private string _filePath = "profilerData.bin";
    private int _index;
    private int _limitNum = 100;
    private ProfilerData[] _cacheArr;
    
    BinaryFormatter binFormat = new BinaryFormatter();
    FileStream fStream;

    public DataCache(int limitNum, string filePath)
    {
        _index = 0;
        _filePath = filePath;
        _limitNum = limitNum;
        // Slots are allocated once and overwritten in place after each flush.
        _cacheArr = new ProfilerData[limitNum];
        for(int i=0;i<_cacheArr.Length;i++)
        {
            _cacheArr[i] = new ProfilerData();
        }
        // FileMode.Create truncates an existing file, so each DataCache starts from an empty file
        // before being reopened for append.
        fStream = new FileStream(_filePath, FileMode.Create);
        fStream.Close();
        fStream.Dispose();
        fStream = new FileStream(_filePath, FileMode.Append, FileAccess.Write);
    }

    public void Append(float fps, float memory,float battery, float temperature, string sceneName, byte[] byteArr, byte[] logByte)
    {
        // The full buffer is flushed at the start of the next call. With a limit of 100, the 101st
        // call writes 100 entries and then stores its sample in slot 0.
        if(_index == _limitNum)
        {
            WriteData(_cacheArr);
        }
        ProfilerData curData = _cacheArr[_index];
        curData.sceneName = sceneName;
        curData.fps = fps;
        curData.memory = memory;
        curData.battery = battery;
        // The byte arrays are stored by reference, not copied.
        curData.screenTexByte = byteArr;
        curData.profileByte = logByte;
        curData.temperature = temperature;
        _index++;
    }

    public void SettleAtOnce()
    {
        if(_index != 0)
        {
            // A copy trimmed to _index keeps stale entries from an earlier batch out of the final
            // write.
            ProfilerData[] realArr = new ProfilerData[_index];
            for (int i = 0; i < realArr.Length; i++)
            {
                realArr[i] = _cacheArr[i];
            }
            WriteData(realArr);
        }

        fStream.Close();
        fStream.Dispose();
    }

    private void WriteData(ProfilerData[] arr)
    {
        {
            binFormat.Serialize(fStream, arr);	//数组存入字节流
        }
        // Resetting here lets Append reuse the slots right after they are serialized.
        _index = 0;
    }

    ~DataCache()
    {
        fStream.Close();
        fStream.Dispose();
    }
}
