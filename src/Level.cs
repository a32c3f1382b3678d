/*
 * Data for one level-select entry: index, name, lock flag, stars and best time.
 */
using System;

public class Level {
    public float BestTime;
    public int Index;
    public bool Lock;
    public string Name;
    public int Star;
}
