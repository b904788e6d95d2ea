/*
 * Publishes the most recently awakened store and its points label through Instance.
 */
using UnityEngine;
using UnityEngine.UI;

public class StoreUIController : MonoBehaviour
{
    public static StoreUIController Instance;
    public Text totalPointsLbl;

    void Awake()
    {
        Instance = this;
    }
}
