/*
 * Base for scene objects: on Awake it records its own GameObject as the view, attaches a component
 * of the Mediator type, and runs the InitObj hook. Subclasses can call InitButton to send clicks
 * from child buttons whose names start with "btn" into HandButton. ShowObj and HideObj switch the
 * view's active state.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public class ObjMono<Mediator> : MonoBehaviour where Mediator: MonoBehaviour {


    [HideInInspector]
    protected GameObject ViewObject;


    public delegate void ViewDelegate(string v,object o=null);
  
    public ViewDelegate OnSendMessage;



    protected virtual void Awake()
    {
        ViewObject=gameObject;
        gameObject.AddComponent<Mediator>();
        InitObj();
    }


    protected virtual void InitObj()
    {
   
    }


    protected virtual void InitButton()
    {
        Button[] btnArray = ViewObject.transform.GetComponentsInChildren<Button>();
        foreach (Button btn in btnArray)
        {
            if (btn.name.StartsWith("btn"))
            {
                // Copied on each pass so every listener captures its own button.
                Button item = btn;
                btn.onClick.AddListener(() =>
                {
                    HandButton(item.gameObject);

                })
                 ;
            }
        }

    }

    /// <summary>
    /// Returns true only when no OnSendMessage handler is attached; the base version sends nothing.
    /// </summary>
    protected virtual bool HandButton(GameObject btn)
    {
        if (OnSendMessage ==null)
        {
            return true;
        }
        return false;
    }

    public virtual void ShowObj()
    {
        if (!ViewObject.activeSelf)
        {
            ViewObject.SetActive(true);
        }
    }

    public virtual void HideObj()
    {
        if (ViewObject.activeSelf)
        {
            ViewObject.SetActive(false);
        }
    }
}
