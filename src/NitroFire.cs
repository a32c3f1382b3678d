/*
 * Drives a nitro flame: each frame it flips a 2x2 texture-frame animation, turns about its local z
 * axis to face the main camera, and reapplies the tint held in orgColor once alphaTime has passed.
 * SetCurrentActiveNitros picks normal or boosted colors for this flame, for fire2 and for the
 * linked FlashFire, and restarts that timer, which OnEnable also resets.
 */
using UnityEngine;

public class NitroFire : MonoBehaviour
{
    const string COLOR_NAME = "_TintColor";

    public FlashFire flashFire;
    public float alphaTime = 4;
    public float timeFactor = 1;
    public GameObject fire2;

    static Color32 color_normal = new Color32(59, 48, 48, 128);
    static Color32 color_super = new Color32(166, 228, 34, 128);
    
    public static Color32 color_super_fire1 = new Color32(61, 86, 0, 69);
    public static Color32 color_normal_fire1 = new Color32(42, 65, 39, 69);

    public static Color32 color_super_fire2 = new Color32(166, 228, 34, 128);
    public static Color32 color_normal_fire2 = new Color32(128, 128, 128, 128);
    public static Color32 color_super_ai = new Color32(255, 48, 0, 77);

    Material material;
    Material materialFire2;

    [HideInInspector]
    public Transform cameraTransform;

    [HideInInspector]
    public Transform t;

    [HideInInspector]
    public Transform p;

    Color orgColor;
    float orgAlpha;
    float currentTime;

    private int colorId = 0;

    #region main
    // Use this for initialization
    void Awake()
    {
        colorId = Shader.PropertyToID(COLOR_NAME);
        material = gameObject.GetComponent<Renderer>().material;
        Renderer fire2Renderer = fire2 != null ? fire2.GetComponent<Renderer>() : null;
        if (fire2Renderer != null)
        {
            materialFire2 = fire2Renderer.material;
        }
        cameraTransform = GameObject.FindGameObjectWithTag("MainCamera").transform;
        t = transform;
        p = t.parent;
        // The tint read here becomes the base color, and its alpha is kept so that every re-enable
        // restores it.
        orgColor = material.GetColor(colorId);
        orgAlpha = orgColor.a;
    }

    void OnEnable()
    {
        currentTime = 0;
        orgColor.a = orgAlpha;
        material.SetColor(colorId, orgColor);
    }

    #endregion

    #region public methods

    /// <summary>
    /// Two or more active nitros choose the boosted set, with a separate main color for AI cars;
    /// fewer choose the normal set. fire2 must have been found in Awake, since materialFire2 is
    /// used here without a check.
    /// </summary>
    public void SetCurrentActiveNitros(int activeNitros, bool isAi)
    {
        if (activeNitros >= 2)
        {
            NitroColor = isAi ? color_super_ai : color_super;
            materialFire2.SetColor(COLOR_NAME, color_super_fire2);
            flashFire.SetColor(color_super_fire1);
        }
        else
        {
            NitroColor = color_normal;
            materialFire2.SetColor(COLOR_NAME, color_normal_fire2);
            flashFire.SetColor(color_normal_fire1);
        }
        currentTime = 0;
    }

    #endregion

    Color NitroColor
    {
        get
        {
            return orgColor;
        }
        set
        {
            orgColor = value;
            material.SetColor(COLOR_NAME, orgColor);
        }
    }

    // Update is called once per frame
    void Update()
    {
        // Below half-speed game time the flame freezes entirely, with no frame step, no facing
        // update and no tint update.
        if (Time.timeScale < 0.5f)
        {
            return;
        }

        currentTime += Time.deltaTime;
        Vector2 offset = material.mainTextureOffset;
        offset.x += 0.5f;
        if ( offset.x >= 1 )
        {
            offset.x = 0;
            offset.y += 0.5f;
            if ( offset.y >= 1 )
            {
                offset.y = 0;
            }
        }
        material.mainTextureOffset = offset;

        // This is the camera position in the parent's space, and atan2(x, y) gives its angle from
        // local up. A camera at local (1, 0) yields 90, so the z rotation becomes -90, which turns
        // the flame's up axis toward it.
        Vector3 targetPos = p.InverseTransformPoint(cameraTransform.position);
        float angle = Mathf.Atan2(targetPos.x, targetPos.y) * Mathf.Rad2Deg;
        targetPos = t.localEulerAngles;
        targetPos.z = -angle;
        t.localEulerAngles = targetPos;

        if (currentTime > alphaTime)
        {
            material.SetColor(colorId, orgColor);
        }
    }
}
