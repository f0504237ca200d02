using UnityEngine;

public static class DayofTimeManager
{
    /// <summary>
    /// Lerps red, green and blue; alpha is always 1.
    /// </summary>
    public static Color LerpColor(Color a, Color b, float percent)
    {
        Color tmp = Color.black;
        tmp.r = Mathf.Lerp(a.r, b.r, percent);
        tmp.g = Mathf.Lerp(a.g, b.g, percent);
        tmp.b = Mathf.Lerp(a.b, b.b, percent);
        return tmp;
    }
}
