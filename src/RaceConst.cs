/*
 * Collects race-wide enums, tuning constants and Unity layer numbers, and persists per-level
 * tutorial completion flags in PlayerPrefs as 0 or 1 integers.
 */
using UnityEngine;
public class RaceConst
{

    public enum DriverMode
    {
        ScreenMode,
        SensorMode,
        AutoMode,
    }

    public enum RaceMode
    {
        Circuit ,
        TimeAttack ,
        Impact
        , Drift ,
        Servival ,
        Coin
    }

    public enum RoadDirection
    {
        /// <summary>
        /// The backing values are +1 and -1, so casting a direction to int gives its sign.
        /// </summary>
        Positive = 1,
        Reverse = -1
    }

    public const bool showNavDebugLines = true;
    public const bool enableSystemHelper = true;

    public const float DESIGN_SCREEN_WIDTH = 1920;
    public const float DESIGN_SCREEN_HEIGHT = 1080;

    public const int MAX_PLAYERS = 8;
    public const int MAX_CIRCLES = 3;

    #region Game Layers
    /// <summary>
    /// These are Unity layer indices; the layer mask for layer n is 1 &lt;&lt; n.
    /// </summary>
    public const int LAYER_DEFAULT = 0;
    public const int LAYER_NOCOLLIDER = 4;
    public const int LAYER_3DLAYER = 8;
    public const int LAYER_2DLAYER = 9;
    public const int LAYER_GROUND = 10;
    public const int LAYER_ROAD = 11;
    public const int LAYER_PROP = 12;
    public const int LAYER_CHECKPOINT = 13;
    public const int LAYER_CAR = 14;
    public const int LAYER_CARLIGHT = 15;
    public const int LAYER_TRAFFICCAR = 16;
    public const int LAYER_TREE = 17;
    public const int LAYER_BILLBOARD = 18;
    public const int LAYER_ROCK = 19;
    public const int LAYER_BUILDING = 20;
    public const int LAYER_ROADSIDE = 21;
    #endregion
    /// <summary>
    /// 0x800 is 2048, which is 1 &lt;&lt; 11, the mask bit of LAYER_ROAD, so this mask selects only
    /// colliders on the road layer.
    /// </summary>
    public const int LAYER_ROAD_MASK = 0x800;

    public const int RACE_FINISHED_SUCCESS = 0;
    public const int RACE_FINISHED_NOTIME = 1;
    public const int RACE_FINISHED_OUT = 2;
    
    /// <summary>
    /// Nitro source IDs are distinct powers of two (1, 2 and 4), so they can be OR-ed together and
    /// each one tested separately.
    /// </summary>
    public const int N2O_ID_PICK = 1;
    public const int N2O_ID_BUY = 2;
    public const int N2O_ID_DRIFT = 4;

    public const float N2O_DRIFT_FULLTIME = 3;

    public const float N2O_PICK_FULLTIME = 3;

    public const float N2O_PICK_TOPSPEED_ADD = 20;

    public const float N2O_PICK_ACCEL_TIME = 2;

    public const float N2O_BUY_EFFECT_DELAY_TIME = 2;
    public const float N2O_BUY_FULLTIME =5;


    public const float N2O_BUY_COOLTIME = 5;

    public const float N2O_BUY_FIRSTTIME = 5;

    public const float N2O_BUY_TOPSPEED_ADD = 50;

    public const float N2O_BUY_ACCEL_TIME = 3;

    public const float N2O_STALE_BEHIND_DISTANCE = 15;

    public const int N2O_ADD_COOLTIME_MIN = 1;

    public const int N2O_ADD_COOLTIME_MAX = 6;

    /// <summary>
    /// Both follow distances are negative and MAX has the larger magnitude, so the range runs from
    /// -5 to -50.
    /// </summary>
    public const float FOLLOW_DISTANCE_MIN = -5;

    public const float FOLLOW_DISTANCE_MAX = -50;

    public const float FOLLOW_X_OFFSET = 2;
    public const float FOLLOW_Y_OFFSET = 5;


    public const float GLOBAL_SPEED_BASE = 75;

    public const float GLOBAL_SPEED_RATIO = 0.4f;

    /// <summary>
    /// It has no initializer, so it holds 0 unless assigned at run time, unlike the constant
    /// GLOBAL_ACCEL_RATIO_DIV below.
    /// </summary>
    public static float GLOBAL_SPEED_RATIO_DIV; 

    public const float GLOBAL_ACCEL_RATIO = 0.8f;

    /// <summary>
    /// This equals 1 / GLOBAL_ACCEL_RATIO (1 / 0.8 = 1.25), so multiplying by it undoes a
    /// multiplication by that ratio.
    /// </summary>
    public const float GLOBAL_ACCEL_RATIO_DIV = 1.25f;


    /// <summary>
    /// It is static rather than const, so it can be changed at run time.
    /// </summary>
    public static float DRIFT_ANGLE_MAX = 80;


    public const float CRASH_PLAYFIRE_SPEED_MIN = 60;


    /// <summary>
    /// The roadside crash thresholds and decay factors have separate player and AI copies, which
    /// hold equal values.
    /// </summary>
    public const float CRASH_ROADSIDE_SPEED_MIN = 100;
    public const float CRASH_ROADSIDE_SPEED_DECAY = 0.8f;

    public const float CRASH_ROADSIDE_SPEED_MIN_AI = 100;

    public const float CRASH_ROADSIDE_SPEED_DECAY_AI = 0.8f;
        
    public const int BUTTON_PRESS_DAMPING = 3;

    public const float NEWER_GUIDE_WAITTIME = 1.5f;


    /// <summary>
    /// These are PlayerPrefs keys for tutorial completion, one for each level flag property below.
    /// </summary>
    private const string KEY_LEVEL11 = "LEVEL_11";
    private const string KEY_LEVEL12 = "LEVEL_12";
    private const string KEY_LEVEL13 = "LEVEL_13";
    private const string KEY_LEVEL23 = "LEVEL_23";
    private const string KEY_LEVEL34 = "LEVEL_34";


    public const float COMPENSATE_DOWN_RATIO = 0.8f;

    public const float COMPENSATE_DOWN_LIMIT =0.8f;

    /// <summary>
    /// A missing key reads as 0 and thus false, while any nonzero stored value reads as true. The
    /// setter writes 1 or 0, and the other four flags follow the same scheme with their own keys.
    /// </summary>
    public static bool GuideFinished_LEVEL_11
    {
        get
        {
            return PlayerPrefs.GetInt(KEY_LEVEL11, 0) == 0 ? false : true;
        }
        set
        {
            PlayerPrefs.SetInt(KEY_LEVEL11, value == false ? 0 : 1);
        }
    }

    public static bool GuideFinished_LEVEL_12
    {
        get
        {
            return PlayerPrefs.GetInt(KEY_LEVEL12, 0) == 0 ? false : true;
        }
        set
        {
            PlayerPrefs.SetInt(KEY_LEVEL12, value == false ? 0 : 1);
        }
    }

    public static bool GuideFinished_LEVEL_13
    {
        get
        {
            return PlayerPrefs.GetInt(KEY_LEVEL13, 0) == 0 ? false : true;
        }
        set
        {
            PlayerPrefs.SetInt(KEY_LEVEL13, value == false ? 0 : 1);
        }
    }

    public static bool GuideFinished_LEVEL_23
    {
        get
        {
            return PlayerPrefs.GetInt(KEY_LEVEL23, 0) == 0 ? false : true;
        }
        set
        {
            PlayerPrefs.SetInt(KEY_LEVEL23, value == false ? 0 : 1);
        }
    }


    public static bool GuideFinished_LEVEL_34
    {
        get
        {
            return PlayerPrefs.GetInt(KEY_LEVEL34, 0) == 0 ? false : true;
        }
        set
        {
            PlayerPrefs.SetInt(KEY_LEVEL34, value == false ? 0 : 1);
        }
    }
}
