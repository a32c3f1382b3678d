/*
 * Holds one car's upgrade, lock and shop state, keyed by its id. The constructor loads the lock
 * flag and four upgrade levels from PreviewLabs.PlayerPrefs, using the constant key prefixes with
 * the id appended. It takes its default color and its price from the GameData tables. Each level
 * setter writes the new value back to prefs. The read-only stat properties turn a level into a
 * value by indexing the matching GameData table by id and then by level.
 */
using UnityEngine;

public class Car {
    public const string STR_CARACTIVE = "C.active";
    public const string INT_SPEEDLEVEL = "INT_SPEEDLEVEL";
    public const string INT_BRAKELEVEL = "INT_BRAKELEVEL";
    public const string INT_FUELLEVEL = "INT_FUELLEVEL";
    public const string INT_ACCLEVEL = "INT_ACCLEVEL";
    public float brakePower;
    public CarLevel carLevel;
    public float currentFuel;
    public float currentSpeed;
    public float enginePower;
    public int id;
    private bool locked;
    private int fuelLevel;
    private int speedLevel;
    private int brakeLevel;
    private int accLevel;
    public float maxSteerAngle;

    public Color color;
    public string name;
    public int price;
    public Transform carTransform;

    public Car(int id){
        this.id = id;
        this.name = "CarOK" + id;
        // A car with no saved entry counts as locked, because the default is true; for id 3 the
        // key is "C.active3".
        this.locked = PreviewLabs.PlayerPrefs.GetBool(Car.STR_CARACTIVE + id, true);

        this.speedLevel = PreviewLabs.PlayerPrefs.GetInt(INT_SPEEDLEVEL + id, 0);
        this.brakeLevel = PreviewLabs.PlayerPrefs.GetInt(INT_BRAKELEVEL + id, 0);
        this.fuelLevel = PreviewLabs.PlayerPrefs.GetInt(INT_FUELLEVEL + id, 0);
        this.accLevel = PreviewLabs.PlayerPrefs.GetInt(INT_ACCLEVEL + id, 0);

        // The color key is the same string as name, so a saved color for id 2 sits under "CarOK2";
        // without one, GameData.carColors supplies it.
        this.color = PreviewLabs.PlayerPrefs.GetColor("CarOK" + id, GameData.carColors[id]);
        this.price = GameData.price[id];
    }

    public bool Locked {
        get {
            return locked;
        }
        set {
            locked = value;
            PreviewLabs.PlayerPrefs.SetBool(STR_CARACTIVE + id, value);
            // Only the lock change is flushed at once; the level setters below write to prefs
            // without calling Flush.
            PreviewLabs.PlayerPrefs.Flush();
        }
    }

    public int SpeedLevel {
        get {
            return speedLevel;
        }
        set {
            speedLevel = value;
            PreviewLabs.PlayerPrefs.SetInt(INT_SPEEDLEVEL + id, value);
        }
    }

    public int BrakeLevel {
        get {
            return brakeLevel;
        }
        set {
            brakeLevel = value;
            PreviewLabs.PlayerPrefs.SetInt(INT_BRAKELEVEL + id,value);
        }
    }

    public int FuelLevel {
        get {
            return fuelLevel;
        }
        set {
            fuelLevel = value;
            PreviewLabs.PlayerPrefs.SetInt(INT_FUELLEVEL + id, value);
        }
    }

    public int AccLevel {
        get {
            return accLevel;
        }
        set {
            accLevel = value;
            PreviewLabs.PlayerPrefs.SetInt(INT_ACCLEVEL + id, value);
        }
    }

    public float MaxSpeed {
        get {
            // speedLevel must stay a valid index into this car's row, since the setter stores any
            // value unchecked.
            return GameData.carSpeed[id][speedLevel];
        }
    }

    public float Brake {
        get {
            return GameData.carBrake[id][brakeLevel];
        }
    }

    public float Fuel {
        get {
            return GameData.carFuel[id][fuelLevel];
        }
    }

    public float Acc {
        get {
            return GameData.carAcc[id][accLevel];
        }
    }
}
