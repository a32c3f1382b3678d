/*
 * Animates a flame by stepping its material's texture offset through a 2x2 frame grid each frame;
 * NitroFire calls SetColor to swap its tint between normal and boosted colors.
 */
using UnityEngine;

public class FlashFire : MonoBehaviour
{
    const string COLOR_NAME = "_TintColor";

    Material material;
    Transform cameraTransform;
    Transform t;
    Transform p;

    #region main
    // Use this for initialization
    void Awake()
    {
        material = gameObject.GetComponent<Renderer>().material;
        cameraTransform = GameObject.FindGameObjectWithTag("MainCamera").transform;
        t = transform;
        p = t.parent;
    }

    // Update is called once per frame
    void Update()
    {
        // Half steps wrap x first and then y, so an offset of (0,0) cycles through (0.5,0),
        // (0,0.5) and (0.5,0.5), then back to (0,0).
        Vector2 offset = material.mainTextureOffset;
        offset.x += 0.5f;
        if (offset.x >= 1)
        {
            offset.x = 0;
            offset.y += 0.5f;
            if (offset.y >= 1)
            {
                offset.y = 0;
            }
        }
        material.mainTextureOffset = offset;
    }
    #endregion

    #region public methods
    public void SetColor(Color color)
    {
        material.SetColor(COLOR_NAME, color);
    }
    #endregion
}
