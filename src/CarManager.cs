using UnityEngine;

public class CarManager {
    public static CarManager Instance;
    public Car currentCar = new Car(0);
    /// <summary>
    /// The colour previewed in the garage; ApplyColor buys it.
    /// </summary>
    public Color currentColor;

    public CarManager() {
        Instance = this;
        currentColor = currentCar.color;
    }
}
