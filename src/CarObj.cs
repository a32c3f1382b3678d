/*
 * Scene object whose inherited Awake attaches a CarObjPresenter component.
 */
using UnityEngine;

public class CarObj : ObjMono<CarObjPresenter> { 

}
