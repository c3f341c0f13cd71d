using UnityEngine;
using System.Linq;
using System.Collections.Generic;
public class AttackingPlayerHeadsView : MonoBehaviour {
	PlayerHead[] playerHeads;
	Dictionary<int,PlayerHead> PlayerHeadDict = new Dictionary<int, PlayerHead>();
	void Awake(){
		PlayerHeadDict.Clear();
		playerHeads = transform.GetComponentsInChildren<PlayerHead>(true);
		foreach (var item in playerHeads) {
			item.Hide();
		}
	}
	public PlayerHead GetIdlePlayerHead(){
		return playerHeads.FirstOrDefault((PlayerHead player) => {
			return !player.isUse;
		});
	}
	public void UpdateShow(int userID){
        try {
            // Each user takes a head the first time they are shown and keeps it in the dictionary
            // after that; while no head is idle the user is not shown.
            if (!PlayerHeadDict.ContainsKey(userID)) {
                PlayerHead head = GetIdlePlayerHead();
                if (head == null) {
                    return;
                }
                PlayerHeadDict.Add(userID, head);
                PlayerHeadDict[userID].Init(userID);
            }
        } catch (System.Exception) {
            Debug.Log(userID);
            throw;
        }


		// This runs on every update, so a head already shown is shown again.
		PlayerHeadDict[userID].Show(1f);

	}
}
