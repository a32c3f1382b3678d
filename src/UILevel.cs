/*
 * Displays one level entry. UpdateInfo copies a Level's index, name, star count and lock flag into
 * the bound UI elements, then wires the background button to report that index through
 * OnClickLevel.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public class UILevel : MonoBehaviour {

    [SerializeField]
    private Button btnBg;
    [SerializeField]
    private Image imgLock;
    [SerializeField]
    private Image[] imgStars;
    [SerializeField]
    private Text txtLevel, txtName;

    public Action<int> OnClickLevel;



    public int Star
    {
        set
        {
            foreach (var img in imgStars)
            {
                img.gameObject.SetActive(false);
            }
            // A value of 0 or one above the image count leaves all stars hidden; for example, 2
            // with three images shows the first two.
            if (value > 0 && value <= imgStars.Length)
            {
                for (int i=0;i< imgStars.Length;i++)
                {
                    imgStars[i].gameObject.SetActive(value>i);
                }
            }
        }
    }

    public bool Lock
    {
        set
        {
            imgLock.gameObject.SetActive(value);

        }
    }

    public string Name
    {
        set { txtName.text = value; }
    }

    public int Level
    {
        set
        {
            // A non-positive level leaves the previous text unchanged.
            if (value > 0)
                txtLevel.text = value.ToString();
        }
    }

    public void UpdateInfo(Level lev)
    {
        this.Level = lev.Index;
        Name = lev.Name;
        Star = lev.Star;
        Lock = lev.Lock;

        // Listeners accumulate, so calling UpdateInfo twice makes one click invoke OnClickLevel
        // twice.
        btnBg.onClick.AddListener(()=> {

            if (OnClickLevel!=null)
            {
                OnClickLevel(lev.Index);
            }

        });
    }
    
}
