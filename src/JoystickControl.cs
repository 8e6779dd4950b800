/*
 * Turns pointer down and drag on this UI object into a normalized offset from the object's
 * position. The offset can be snapped to eight directions or reduced to one axis, and is published
 * through the static direction property. Pointer up or end of drag resets it to zero, and Update
 * copies the current value into objectTrans.control every frame. Because direction is static, all
 * instances share one value and the latest event from any of them wins.
 */
using UnityEngine;
using UnityEngine.EventSystems; 

/// <summary>
/// Turns the pointer's direction from this object into a unit vector for the orbit camera.
/// </summary>
public class JoystickControl : MonoBehaviour, IDragHandler, IEndDragHandler, IPointerDownHandler, IPointerUpHandler {

	public static Vector3 direction { get; private set; }

	void Awake () {
	
			direction = Vector3.zero;

	}

	enum AxisOption
	{
		HorizontalAndVertical,
		Horizontal,
		Vertical
	}

	[SerializeField]
	private AxisOption axes = AxisOption.HorizontalAndVertical;
	
	enum ControlMode
	{
		AnalogStick,
		DirectionalPad
	}
	
	[SerializeField]
	private ControlMode mode = ControlMode.AnalogStick;
	
	enum ProjectMode
	{
		Project3D,
		Project2D
	}

	[SerializeField]
	private ProjectMode project = ProjectMode.Project3D;

    // Reference to the object that should be controlled.
    public RCCCameraOrbit objectTrans;

    /// <summary>
    /// Snaps a unit vector to eight directions. If both components are at least 0.5 in size, the
    /// result is a diagonal; otherwise only the larger component keeps its sign. For example, (0.6,
    /// 0.8) becomes (1, 1) and (0.9, 0.436) becomes (1, 0). Diagonals come out with length about
    /// 1.41, not 1.
    /// </summary>
    private Vector2 Round (Vector2 val)
	{
		
		float xVal = Mathf.Abs (val.x);
		float yVal = Mathf.Abs (val.y);


		if (xVal >= 0.5f && yVal >= 0.5f) {

			val.x = Mathf.Sign(val.x);
			val.y = Mathf.Sign(val.y);
			
			return val;
		}

		if (xVal > yVal) {
		
			val.x = Mathf.Sign(val.x);
			val.y = 0f;

			return val;
		}

		// A zero offset ends here as (0, 1), because Mathf.Sign(0) returns 1.
		val.x = 0f;
		val.y = Mathf.Sign(val.y);

		return val;


	}

	void UpdateDirection (PointerEventData eventData)
	{
		
		// Reads the pointer that raised the event and compares it with this object's screen
		// position.
		Vector2 normalizedDirection = new Vector2(eventData.position.x - transform.position.x, eventData.position.y - transform.position.y).normalized;
		
		if (mode == ControlMode.DirectionalPad) {

			normalizedDirection = Round(normalizedDirection);

		}

		// Single-axis modes keep only the sign, so even a tiny offset gives a full ±1 on that
		// axis.
		if (axes == AxisOption.Horizontal) {

			normalizedDirection = new Vector2(Mathf.Sign(normalizedDirection.x), 0f);

		} else if (axes == AxisOption.Vertical) {

			normalizedDirection = new Vector2(0f, Mathf.Sign(normalizedDirection.y));

		} 
		

		// Project3D puts the 2D y into the z component and leaves y at 0.
		if (project == ProjectMode.Project3D) {

			direction = new Vector3 (normalizedDirection.x, 0, normalizedDirection.y);

		} else {
		
				
			direction = new Vector3 (normalizedDirection.x, normalizedDirection.y, 0);
		
		}
		
		


		
	}
	
	public void OnPointerDown (PointerEventData eventData)
	{

		UpdateDirection(eventData);
	}
	
	public void OnDrag (PointerEventData eventData)
	{

		UpdateDirection(eventData);
	}
	
	/// <summary>
	/// Releasing resets direction to zero, so objectTrans.control returns to zero on the next
	/// Update.
	/// </summary>
	public void OnEndDrag (PointerEventData eventData)
	{
		
		direction = Vector3.zero;
	}
	
	public void OnPointerUp (PointerEventData eventData)
	{
		
		direction = Vector3.zero;
	}

    void Update()
    {

        objectTrans.control = direction;

    }
}
