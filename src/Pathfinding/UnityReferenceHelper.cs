using System;
using UnityEngine;
using Pathfinding.Util;

namespace Pathfinding {
	/** Helper for easily looking up unity object references.
	 * This script uses a Globally Unique Identifier
	 * to uniquely identify every object.
	 */
	[ExecuteInEditMode]
	public class UnityReferenceHelper : MonoBehaviour {
		
		/** Globally unique ID for this object */
		[SerializeField][HideInInspector]
		private string guid;
		
		public string GetGUID () {
			return guid;
		}
		
		/// <summary>
		/// With ExecuteInEditMode this also runs in the editor, so duplicated objects get a fresh
		/// GUID when loaded.
		/// </summary>
		public void Awake () {
			Reset ();
		}
		
		/** Reset Guid if current one is not valid */
		public void Reset () {
			
			//If no GUID has been set yet
			if (guid == null || guid == string.Empty) {
				// Null or empty means never assigned, so the scene is not searched.
				guid = Guid.NewGuid().ToString();
				Debug.Log ("Created new GUID - "+guid);
				return;
			} else {
				
				//Search every UnityReferenceHelper in the scene
				foreach (UnityReferenceHelper urh in FindObjectsOfType(typeof(UnityReferenceHelper)) as UnityReferenceHelper[]) {
					
					//Check if their GUID is equal to this one, but don't compare to self
					if (urh != this && guid == urh.guid) {
						// Only this instance is renamed; the matching object keeps its GUID.
						guid = Guid.NewGuid().ToString();
						Debug.Log ("Created new GUID - "+guid);
						return;
					}
				}
			}
		}
	}
}
