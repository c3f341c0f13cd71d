/*
 * Shows a tutorial one step per click: each mouse press scales the next child of GameObject to
 * full size. A click past the last step, or the skip button, destroys the whole root object.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class PanelGuide : MonoBehaviour
{
    int count;
    Dictionary<int, Transform> dictionary = new Dictionary<int, Transform>(10);
    private Button skip;
    /// <summary>
    /// Starts at 1, so the first click reveals step 2; step 1 is expected to be visible already.
    /// With 3 steps, clicks reveal 2 and 3, and the third click closes the guide.
    /// </summary>
    private int index = 1;
    private Transform steps;
    // Use this for initialization
    void Start()
    {
        steps = transform.Find("GameObject");
        count = steps.childCount;
        for (int i = 0; i < count; i++)
        {
            dictionary.Add(i+1, steps.GetChild(i).transform);
        }

        skip = transform.Find("Image/ButtonSkip").GetComponent<Button>();
        skip.onClick.AddListener(OnSkip);
    }

    void OnSkip()
    {
        // Destroys the root of the hierarchy, not just this panel.
        Destroy(transform.root.gameObject);
    }
    // Update is called once per frame
    void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
            index = index + 1;
            if (index > count)
            {
                OnSkip();
            }
            else
            {
                dictionary[index].transform.localScale =Vector3.one;
            }
        }
    }
}
