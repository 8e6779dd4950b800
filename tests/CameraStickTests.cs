/*
 * Drives a car and then checks the third-person stick. A held press becomes a unit direction on
 * its orbit camera, and holding it moves the camera out to maxdistance. A drag turns the orbit, a
 * release zeroes the direction and leaves the camera facing the car, and toggling the orbit shows
 * and hides its two panels. It then checks that the first-person stick does the same for its own
 * target.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using Xunit;

public class CameraStickTests
{
	[Fact]
	public void StickTurnsATouchIntoADirectionThatTheOrbitFollowsEachFrame()
	{
		Play.Fresh();
		GameObject car = Play.Drive(2);
		JoystickControl stick = Play.Get<JoystickControl>();
		RCCCameraOrbit orbit = stick.objectTrans;
		// With the stick at (100,100), the press at (100,250) lies 150 units straight up, and the
		// orbit reads it as the forward unit vector (0,0,1).
		stick.transform.position = new Vector3(100f, 100f, 0f);
		orbit.gameObject.SetActive(true);
		Assert.True(orbit.panels.activeSelf && orbit.panels2.activeSelf);

		// A second, distant touch at (900,900) is present, yet the direction must still come out
		// straight up.
		Input.touches = new[] { new Touch { position = new Vector2(900f, 900f) }, new Touch { position = new Vector2(100f, 250f) } };
		stick.OnPointerDown(new PointerEventData { position = new Vector2(100f, 250f) });
		Engine.Frame(Play.Step);
		Assert.Equal(new Vector3(0f, 0f, 1f), orbit.control);
		Assert.Equal(3.5f, orbit.distance);
		// Holding on lets distance climb from the 3.5 just asserted until it stops at maxdistance.
		Engine.Run(40f, 1f);
		Assert.Equal(orbit.maxdistance, orbit.distance);
		Input.touches = new Touch[0];
		// A drag 200 units to the right of the stick at (100,100) sets _rotX to 4.
		stick.OnDrag(new PointerEventData { position = new Vector2(300f, 100f) });
		Engine.Frame(Play.Step);
		Assert.Equal(4f, orbit._rotX);
		stick.OnPointerUp(null);
		Engine.Frame(Play.Step);
		Assert.Equal(Vector3.zero, orbit.control);
		// After release the camera sits distance units back along its own forward from the car, so
		// it looks straight at the car.
		Assert.Equal(car.transform.position, orbit.transform.position + orbit.transform.forward * orbit.distance);

		orbit.centr = new Vector3(0f, 30f, 0f);
		orbit.Camcentr();
		// Camcentr turns the camera to the y angle held in centr, checked to three decimal places.
		Assert.Equal(30f, orbit.m_Cam.eulerAngles.y, 3);
		orbit.gameObject.SetActive(false);
		Assert.False(orbit.panels.activeSelf || orbit.panels2.activeSelf);

		JoystickControlFPS fps = Play.Get<JoystickControlFPS>();
		// For the first-person stick, a press at (-50,0) gives the left unit vector, and ending
		// the drag zeroes it again.
		fps.OnPointerDown(new PointerEventData { position = new Vector2(-50f, 0f) });
		Engine.Frame(Play.Step);
		Assert.Equal(new Vector3(-1f, 0f, 0f), fps.objectTrans.control);
		fps.OnEndDrag(null);
		Engine.Frame(Play.Step);
		Assert.Equal(Vector3.zero, fps.objectTrans.control);
	}
}
