/*
 * Grow-on-demand pools of FishModel per fish config id, built from this object's children. Each
 * child is a type group whose first child serves as the template.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Fishing.View
{
	public class FishModels : MonoBehaviour
	{
		public static FishModels instance;
		public Dictionary<int, Transform> fishParentDictionary = new Dictionary<int, Transform>();
		private Dictionary<int, List<FishModel>> fishModelDictionary = new Dictionary<int, List<FishModel>>();
		private Dictionary<int, GameObject> originalDictionary = new Dictionary<int, GameObject>();

		private void Awake()
		{
			instance = this;
			for (int i = 0; i < transform.childCount; i++)
			{
				// Group keys are child index plus 1, while GetIdleModel finds the parent by name.
				// Group i must therefore be named i+1.
				fishParentDictionary.Add(i + 1, transform.GetChild(i).transform);
				originalDictionary.Add(i + 1, transform.GetChild(i).GetChild(0).gameObject);
				List<FishModel> models = new List<FishModel>();
				for (int j = 0; j < transform.GetChild(i).transform.childCount; j++)
				{
					models.Add(transform.GetChild(i).GetChild(j).transform.GetComponent<FishModel>());
				}

				fishModelDictionary.Add(i + 1, models);
			}
		}

		public FishModel GetIdleModel(int fishConfId)
		{
			// An unknown fishConfId throws KeyNotFoundException. A free model is returned without
			// marking it, and OnEnter sets isUsed.
			for (int i = 0; i < fishModelDictionary[fishConfId].Count; i++)
			{
				if (!fishModelDictionary[fishConfId][i].isUsed)
				{
					return fishModelDictionary[fishConfId][i];
				}
			}
			Transform parent = transform.Find(fishConfId.ToString()).transform;
			// Clones the first model of the group when all models are busy, and adds the clone to
			// the pool.
			GameObject newObj = GameObject.Instantiate(originalDictionary[fishConfId], parent);
			FishModel fishItem = newObj.transform.GetComponent<FishModel>();
			fishModelDictionary[fishConfId].Add(fishItem);
			return fishItem;
		}
	}
}
