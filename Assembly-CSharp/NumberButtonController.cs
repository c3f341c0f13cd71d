/*
 * Copies its serialized number string into the base args in Awake.
 */
using UnityEngine;
using UnityEngine.UI;

public class NumberButtonController : ButtonController {

    [SerializeField]
    private string number;

    private void Awake()
    {
        args = number;
    }
}
