/*
 * Describes one car's limits, live stats, price and tier, with its lock state kept in prefs per
 * id.
 */
using UnityEngine;

public enum CarLevel{
	S,
	A,
	B,
}
public class Car{
	public const string STR_CARACTIVE = "C.active";
	public int id;
	public string name;
	public bool Locked {
		get{
			// Ids with no saved value read as locked; the key is the prefix plus the id, e.g. id 2
			// gives C.active2.
			return PreviewLabs.PlayerPrefs.GetBool (STR_CARACTIVE + id, true);
		}
		set {
			PreviewLabs.PlayerPrefs.SetBool (STR_CARACTIVE + id, value);
		}
	}
	public void SetActive(bool active){
		Locked = !active;
		PreviewLabs.PlayerPrefs.SetBool (STR_CARACTIVE + name, active);
		PreviewLabs.PlayerPrefs.Flush ();
	}
	public int maxLife;
	public int life;
	public int price;
	public CarLevel carLevel;
	public float maxFuel;
	public float currentFuel;
	public float maxSpeed;
	public float currentSpeed;
	public float maxSteerAngle;
}
