/*
 * Holds a timed callback with its remaining time, an ID, and loop and pause flags. maxTime keeps
 * the starting time so that Reset can restore the countdown.
 */
namespace PelvaVio
{
    public class TimeFunc
    {
        public System.Action handler;
        public float time;
        public float maxTime;
        public bool loop;
        public bool canPause;
        public int ID;

        public TimeFunc(System.Action fun,float tm,int id)
        {
            handler = fun;
            time = tm;
            maxTime = time;
            loop = false;
            canPause = true;

            ID = id;
        }

        public void Reset()
        {
            time = maxTime;
        }

     
    }
}
