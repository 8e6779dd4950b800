/*
 * Shows one of twenty car panels, the one matching PD.selectedCarIndex, and hides the other
 * nineteen, while switching two pairs of arrows at the ends of the list. Index 0 maps to panel1
 * and index 19 to panel20, so panelN shows for index N minus one. Start applies this once when the
 * component begins, and the public panelOb runs the same checks again on request. For an index
 * outside 0 to 19 no panel shows and both arrow pairs stay visible.
 */
using UnityEngine;
using UnityEngine.UI;

public class CarPanel : MonoBehaviour {

	/// <summary>
	/// Source of selectedCarIndex, read by every check, so it must be assigned before Start runs.
	/// </summary>
	public RCC_PhotonDemo PD;
	/// <summary>
	/// panel1 to panel20 each answer to one index value, offset by one: panel3 shows only when the
	/// index is 2.
	/// </summary>
	public GameObject panel1;
	public GameObject panel2;
	public GameObject panel3;
	public GameObject panel4;
	public GameObject panel5;
	public GameObject panel6;
	public GameObject panel7;
	public GameObject panel8;
	public GameObject panel9;
	public GameObject panel10;
	public GameObject panel11;
	public GameObject panel12;
	public GameObject panel13;
	public GameObject panel14;
	public GameObject panel15;
	public GameObject panel16;
	public GameObject panel17;
	public GameObject panel18;
	public GameObject panel19;
	public GameObject panel20;
	/// <summary>
	/// The left pair hides at index 0 and the right pair at index 19, so no arrow points past the
	/// first or last car; strelkaLeft2 and strelkaRight2 always follow their partners.
	/// </summary>
	public GameObject strelkaRight;
	public GameObject strelkaLeft;
	public GameObject strelkaRight2;
	public GameObject strelkaLeft2;

	/// <summary>
	/// Every object is written on one branch or the other, so whatever active state the scene
	/// started with is overwritten.
	/// </summary>
	void Start()
	{
		// This first check also drives the left arrows: index 0 hides them, and any other index
		// shows them.
		if (PD.selectedCarIndex == 0) {
			panel1.gameObject.active = true;
			strelkaLeft.gameObject.active = false;
			strelkaLeft2.gameObject.active = false;
				} else {
			panel1.gameObject.active = false; 
			strelkaLeft.gameObject.active = true;
			strelkaLeft2.gameObject.active = true;
		}
		if (PD.selectedCarIndex == 1) {
			panel2.gameObject.active = true;
				} else {
			panel2.gameObject.active = false;
		}
		if (PD.selectedCarIndex == 2) {
			panel3.gameObject.active = true;
				} else {
			panel3.gameObject.active = false;
		}
		if (PD.selectedCarIndex == 3) {
			panel4.gameObject.active = true;
				} else {
			panel4.gameObject.active = false;
		}
		if (PD.selectedCarIndex == 4) {
			panel5.gameObject.active = true;
				} else {
			panel5.gameObject.active = false;
		}
		if (PD.selectedCarIndex == 5) {
			panel6.gameObject.active = true;
				} else {
			panel6.gameObject.active = false;
		}
		if (PD.selectedCarIndex == 6) {
			panel7.gameObject.active = true;
				} else {
			panel7.gameObject.active = false; 
		}
		if (PD.selectedCarIndex == 7) {
			panel8.gameObject.active = true;
				} else {
			panel8.gameObject.active = false;
		}
		if (PD.selectedCarIndex == 8) {
			panel9.gameObject.active = true;
				} else {
			panel9.gameObject.active = false;
		}
		if (PD.selectedCarIndex == 9) {
			panel10.gameObject.active = true;
				} else {
			panel10.gameObject.active = false; 
		}
		// Each remaining block follows the same pattern, for example index 10 shows panel11 and
		// hides it for any other value.
		if (PD.selectedCarIndex == 10) {
			panel11.gameObject.active = true;
				} else {
			panel11.gameObject.active = false;
		}
				if (PD.selectedCarIndex == 11) {
			panel12.gameObject.active = true;
				} else {
			panel12.gameObject.active = false; 
		}
		if (PD.selectedCarIndex == 12) {
			panel13.gameObject.active = true;
				} else {
			panel13.gameObject.active = false; 
		}
		
		if (PD.selectedCarIndex == 13) {
			panel14.gameObject.active = true;
				} else {
			panel14.gameObject.active = false; 
		}
		
		if (PD.selectedCarIndex == 14) {
			panel15.gameObject.active = true;
				} else {
			panel15.gameObject.active = false; 
		}
		
		if (PD.selectedCarIndex == 15) {
			panel16.gameObject.active = true;
				} else {
			panel16.gameObject.active = false; 
		}
		
		if (PD.selectedCarIndex == 16) {
			panel17.gameObject.active = true;
				} else {
			panel17.gameObject.active = false; 
		}
		
		if (PD.selectedCarIndex == 17) {
			panel18.gameObject.active = true;
				} else {
			panel18.gameObject.active = false; 
		}
		
		if (PD.selectedCarIndex == 18) {
			panel19.gameObject.active = true;
				} else {
			panel19.gameObject.active = false; 
		}
		
		// This last check also drives the right arrows: index 19 shows panel20 and hides both
		// right arrows, while index 5 leaves them shown.
		if (PD.selectedCarIndex == 19) {
			panel20.gameObject.active = true;
			strelkaRight.gameObject.active = false;
			strelkaRight2.gameObject.active = false;
		} else {
			panel20.gameObject.active = false;
			strelkaRight.gameObject.active = true;
			strelkaRight2.gameObject.active = true;
		}
	}
	/// <summary>
	/// Repeats the mapping from Start after the selection changes; a change to the mapping in one
	/// method has to be made in the other too, or the first display and later refreshes will
	/// disagree.
	/// </summary>
	public void panelOb()
	{
		// Same left-arrow handling as in Start: hidden only at index 0.
		if (PD.selectedCarIndex == 0) {
			panel1.gameObject.active = true;
			strelkaLeft.gameObject.active = false;
			strelkaLeft2.gameObject.active = false;
		} else {
			panel1.gameObject.active = false; 
			strelkaLeft.gameObject.active = true;
			strelkaLeft2.gameObject.active = true;
		}
		if (PD.selectedCarIndex == 1) {
			panel2.gameObject.active = true;
		} else {
			panel2.gameObject.active = false;
		}
		if (PD.selectedCarIndex == 2) {
			panel3.gameObject.active = true;
		} else {
			panel3.gameObject.active = false;
		}
		if (PD.selectedCarIndex == 3) {
			panel4.gameObject.active = true;
		} else {
			panel4.gameObject.active = false;
		}
		if (PD.selectedCarIndex == 4) {
			panel5.gameObject.active = true;
		} else {
			panel5.gameObject.active = false;
		}
		if (PD.selectedCarIndex == 5) {
			panel6.gameObject.active = true;
		} else {
			panel6.gameObject.active = false;
		}
		if (PD.selectedCarIndex == 6) {
			panel7.gameObject.active = true;
		} else {
			panel7.gameObject.active = false; 
		}
		if (PD.selectedCarIndex == 7) {
			panel8.gameObject.active = true;
		} else {
			panel8.gameObject.active = false;
		}
		if (PD.selectedCarIndex == 8) {
			panel9.gameObject.active = true;
		} else {
			panel9.gameObject.active = false;
		}
		if (PD.selectedCarIndex == 9) {
			panel10.gameObject.active = true;
		} else {
			panel10.gameObject.active = false; 
		}
		if (PD.selectedCarIndex == 10) {
			panel11.gameObject.active = true;
		} else {
			panel11.gameObject.active = false;
		}
		if (PD.selectedCarIndex == 11) {
			panel12.gameObject.active = true;
		} else {
			panel12.gameObject.active = false; 
		}
		if (PD.selectedCarIndex == 12) {
			panel13.gameObject.active = true;
		} else {
			panel13.gameObject.active = false; 
		}
		
		if (PD.selectedCarIndex == 13) {
			panel14.gameObject.active = true;
		} else {
			panel14.gameObject.active = false; 
		}
		
		if (PD.selectedCarIndex == 14) {
			panel15.gameObject.active = true;
		} else {
			panel15.gameObject.active = false; 
		}
		
		if (PD.selectedCarIndex == 15) {
			panel16.gameObject.active = true;
		} else {
			panel16.gameObject.active = false; 
		}
		
		if (PD.selectedCarIndex == 16) {
			panel17.gameObject.active = true;
		} else {
			panel17.gameObject.active = false; 
		}
		
		if (PD.selectedCarIndex == 17) {
			panel18.gameObject.active = true;
		} else {
			panel18.gameObject.active = false; 
		}
		
		if (PD.selectedCarIndex == 18) {
			panel19.gameObject.active = true;
		} else {
			panel19.gameObject.active = false; 
		}
		
		// Same right-arrow handling as in Start: hidden only at index 19.
		if (PD.selectedCarIndex == 19) {
			panel20.gameObject.active = true;
			strelkaRight.gameObject.active = false;
			strelkaRight2.gameObject.active = false;
		} else {
			panel20.gameObject.active = false;
			strelkaRight.gameObject.active = true;
			strelkaRight2.gameObject.active = true;
		}
	}
}
