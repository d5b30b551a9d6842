/*
 * Base presenter: Awake caches the View component, then calls the overridable OnRegister hook.
 */
using UnityEngine;

public class ViewPresenter : MonoBehaviour
{
	public View view;

	protected void Awake()
	{
		view = GetComponent<View>();
		OnRegister ();
	}

	protected virtual void OnRegister(){
		//for sub to override
	}

}
