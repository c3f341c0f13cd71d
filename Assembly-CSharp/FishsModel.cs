/*
 * Has no fields, and its Initialize body is empty.
 */
using UnityEngine;

public class FishsModel
{
    public FishsModel()
    {
    }

    public void Initialize()
    {
        
    }
}
