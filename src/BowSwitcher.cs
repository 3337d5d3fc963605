/*
 * Shows exactly one of six child bow models and sets GameController.bowStrength to match, keyed by
 * a bow number. The static currentBow holds the selection across scenes, and Start applies it once
 * the children are found. The static bows field points to the most recently started instance, so
 * other code can call switchTo later. switchTo must not run before Start, because the bow fields
 * stay null until then.
 */
using UnityEngine;

public class BowSwitcher : MonoBehaviour {

	/// <summary>
	/// Starts at 1, so a fresh run shows bow1 with strength 4000.
	/// </summary>
	public static int currentBow = 1;
	public static BowSwitcher bows;

	GameObject bow1, bow2, bow3, bow4, bow5, bow6;


	void Start () {
		bows=this;
		// FindChild searches only direct children by exact name. A missing child makes .gameObject
		// throw here, and the rest of Start does not run.
		bow1=gameObject.transform.FindChild("bow1").gameObject;
		bow2=gameObject.transform.FindChild("bow2").gameObject;
		bow3=gameObject.transform.FindChild("bow3").gameObject;
		bow4=gameObject.transform.FindChild("bow4").gameObject;
		bow5=gameObject.transform.FindChild("bow5").gameObject;
		bow6=gameObject.transform.FindChild("bow6").gameObject;
		switchTo (currentBow);
	}

	/// <summary>
	/// Each branch enables one renderer, disables the others, and then sets the strength: 1 gives
	/// 4000, 2 gives 4200, 3 gives 4500, 4 gives 4700, and both 5 and 6 give 4900.
	/// </summary>
	public void switchTo(int bno) {


		if(bno==1)
		{
			bow1.renderer.enabled = true;
			bow2.renderer.enabled = false;
			bow3.renderer.enabled = false;
			bow4.renderer.enabled = false;
			bow5.renderer.enabled = false;
			bow6.renderer.enabled = false;
			
			GameController.bowStrength=4000;



			
		}
		else if(bno==2)
		{
			bow1.renderer.enabled = false;
			bow2.renderer.enabled = true;
			bow3.renderer.enabled = false;
			bow4.renderer.enabled = false;
			bow5.renderer.enabled = false;
			bow6.renderer.enabled = false;
			
			GameController.bowStrength=4200;

		}
		else if(bno==3)
		{
			bow1.renderer.enabled = false;
			bow2.renderer.enabled = false;
			bow3.renderer.enabled = true;
			bow4.renderer.enabled = false;
			bow5.renderer.enabled = false;
			bow6.renderer.enabled = false;
			GameController.bowStrength=4500;
		}
		else if(bno==4)
		{
			bow1.renderer.enabled = false;
			bow2.renderer.enabled = false;
			bow3.renderer.enabled = false;
			bow4.renderer.enabled = true;
			bow5.renderer.enabled = false;
			bow6.renderer.enabled = false;
			
			GameController.bowStrength=4700;
		}
		else if(bno==5)
		{
			bow1.renderer.enabled = false;
			bow2.renderer.enabled = false;
			bow3.renderer.enabled = false;
			bow4.renderer.enabled = false;
			bow5.renderer.enabled = true;
			bow6.renderer.enabled = false;
			
			GameController.bowStrength=4900;

		}

		else if(bno==6)
		{
			bow1.renderer.enabled = false;
			bow2.renderer.enabled = false;
			bow3.renderer.enabled = false;
			bow4.renderer.enabled = false;
			bow5.renderer.enabled = false;
			bow6.renderer.enabled = true;
			
			GameController.bowStrength=4900;
			
		}
		else
		{
			// Any other number, such as 0 or 7, shows bow1 but sets the strength to 5000.
			bow1.renderer.enabled = true;
			bow2.renderer.enabled = false;
			bow3.renderer.enabled = false;
			bow4.renderer.enabled = false;
			bow5.renderer.enabled = false;
			GameController.bowStrength=5000;
		}
	}

}
