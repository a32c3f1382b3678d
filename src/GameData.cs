using UnityEngine;

/// <summary>
/// Tables indexed by car id, and the stat rows by upgrade level.
/// </summary>
public static class GameData {
    public static Color[] carColors = { new Color(0.8f, 0.1f, 0.1f), new Color(0.1f, 0.3f, 0.8f), new Color(0.9f, 0.9f, 0.9f) };
    public static int[] price = { 0, 5000, 12000 };
    public static float[][] carSpeed = { new float[] { 160, 175, 190 }, new float[] { 180, 195, 210 }, new float[] { 200, 215, 230 } };
    public static float[][] carBrake = { new float[] { 10, 12, 14 }, new float[] { 12, 14, 16 }, new float[] { 14, 16, 18 } };
    public static float[][] carFuel = { new float[] { 60, 70, 80 }, new float[] { 70, 80, 90 }, new float[] { 80, 90, 100 } };
    public static float[][] carAcc = { new float[] { 5, 6, 7 }, new float[] { 6, 7, 8 }, new float[] { 7, 8, 9 } };
}
