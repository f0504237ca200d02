/*
 * Lazily creates one shared instance, running its empty Init once, and offers two static queries
 * that always return area platform type 2 and subtype 1.
 */
using UnityEngine;

public class MorePlatformManager  {

    private static MorePlatformManager m_Instance = null;

    public MorePlatformManager()
    {

    }

    public static MorePlatformManager GetInstance()
    {
        if (m_Instance == null)
        {
            m_Instance = new MorePlatformManager();
            m_Instance.Init();
        }
        return m_Instance;
    }
    public void Init()
    {
       
    }

    public static int GetAreaPlatformType()
    {
        return 2;
    }

    public static int GetAreaPlatformSubType()
    {
        return 1;
    }
    


}
