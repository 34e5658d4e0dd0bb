/*
 * Runs the soap step of dish washing. When this child touches "Bubbles", the parent bottle loses
 * its collider, its drag and its ToolController, jumps to mockLocation and starts its rotation
 * tween. DropsOn shows the first drop. One second later, DropsOff hides it and emits shine. After
 * one more second, SpongeOn greys the spray button, hides the spray tools, enables the sponge
 * button and sets gameFlow to 3.
 */
using UnityEngine;

public class Soap : MonoBehaviour {

	public GameObject[] Drops;
	public DishWashingPanel dObj;
	public GameObject mockLocation;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	}

	void OnTriggerEnter (Collider other)
	{
		if(other.gameObject.name == "Bubbles") {
			dObj.soapGesture.SetActive(false);
			// These changes go to the parent because this component sits on a child of the dragged
			// bottle.
			this.gameObject.transform.parent.gameObject.GetComponent<BoxCollider>().enabled = false;
			this.gameObject.transform.parent.gameObject.GetComponent<ToolController>().enabled = false;
			this.gameObject.transform.parent.gameObject.GetComponent<UIDragObject>().enabled = false;
			this.gameObject.transform.parent.transform.position = mockLocation.transform.position;
			this.gameObject.transform.parent.gameObject.GetComponent<TweenRotation>().enabled = true;	
		}
	}

	public void DropsOn ()
	{
		Drops [0].GetComponent<TweenPosition> ().ResetToBeginning ();
		Drops [0].GetComponent<UITexture> ().enabled = true;
		Drops [0].GetComponent<TweenPosition> ().enabled = true;
		// Invoke finds methods by their string names, so renaming DropsOff or SpongeOn breaks this
		// timed chain.
		Invoke("DropsOff",1.0f);
	}

	public void DropsOff ()
	{
		Singleton<SoundManager>.Instance.StopInGameLoop();
		EmitShineParticles.Instance.EmitTheParticles();
		Drops [0].GetComponent<TweenPosition> ().enabled = false;
		Drops [0].GetComponent<UITexture> ().enabled = false;
		Invoke("SpongeOn",1.0f);
	}

	public void SpongeOn ()
	{
		dObj.sprayButton.GetComponent<BoxCollider>().enabled = false;
		dObj.sprayButton.GetComponent<TweenScale>().enabled = false;
		dObj.sprayButton.GetComponent<UITexture>().color = Color.gray;

		dObj.sprayOnScreen.SetActive(false);
		// The rotation is cleared before hiding, so the next show starts from zero.
		dObj.sprayOnScreen.transform.eulerAngles = Vector3.zero;
		dObj.ResetPositions();
		dObj.SprayGrid.SetActive(false);
		dObj.spongeButton.GetComponent<BoxCollider> ().enabled = true;
		dObj.spongeButton.GetComponent<UITexture> ().color = Color.white;
		dObj.spongeButton.GetComponent<TweenScale>().enabled = true;
		dObj.subGridBG.SetActive(false);
		dObj.gameFlow = 3;
	}
}
