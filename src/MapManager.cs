/*
 * Holds a list of Map objects, empty until filled from outside.
 */
using System.Collections.Generic;

public class MapManager {
    public List<Map> Map = new List<Map>();

    public MapManager() {
    }
}
