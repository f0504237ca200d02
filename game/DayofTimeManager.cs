using UnityEngine;

public static class DayofTimeManager
{
    /// <summary>
    /// Lerps red, green and blue; alpha is always 1.
    /// </summary>
    public static Color LerpColor(Color a, Color b, float percent)
    {
        Color color = Color.black;
        color.r = Mathf.Lerp(a.r, b.r, percent);
        color.g = Mathf.Lerp(a.g, b.g, percent);
        color.b = Mathf.Lerp(a.b, b.b, percent);
        return color;
    }
}
