// Plain stand-ins for the bought car, traffic, pedestrian and map assets that src/ uses: they
// hold the fields and methods the scripts use, and do no driving, traffic or map work themselves.
using UnityEngine;

/// <summary>Stand-in for the car controller asset: control flag, speed and fuel.</summary>
public class RCC_CarControllerV3 : MonoBehaviour
{
	public bool canControl;
	public float speed;
	public float Benzin;
	public float Bak = 60f;
}

/// <summary>Stand-in for the car camera asset: follows the player's car.</summary>
public class RCC_Camera : MonoBehaviour
{
	public Transform playerCar;
	public void SetPlayerCar(GameObject player) { playerCar = player.transform; }
}

/// <summary>Stand-in for the car light asset: brake light value.</summary>
public class RCC_Light : MonoBehaviour
{
	public float brakel;
}

/// <summary>Stand-in for the car's network sync component.</summary>
public class RCC_PhotonNetwork : MonoBehaviour { }

/// <summary>Stand-in for the mobile controls asset: remembers the chosen controller.</summary>
public class RCC_MobileButtons : MonoBehaviour
{
	public int controllerType;
	public void ChangeController(int index) { controllerType = index; }
}

/// <summary>Stand-in for the dashboard asset: the car it shows.</summary>
public class RCC_DashboardInputs : MonoBehaviour
{
	public RCC_CarControllerV3 carController;
}

/// <summary>Stand-in for the car asset's settings: the driving behaviour.</summary>
public class RCC_Settings
{
	public enum BehaviorType { Simulator, Racing, SemiArcade, Drift, Fun, Custom }
	static RCC_Settings instance;
	public static RCC_Settings Instance { get { return instance ?? (instance = new RCC_Settings()); } }
	public BehaviorType behaviorType;
}

/// <summary>Stand-in for the camera wall-clip asset: the stick direction it is given.</summary>
public class RCC_ProtectCameraFromWallClip : MonoBehaviour
{
	public Vector3 control;
}

/// <summary>Stand-in for the traffic AI asset: the callbacks it would call each step.</summary>
public class TSTrafficAI : MonoBehaviour
{
	public delegate void OnUpdateAIDelegate(float steering, float brake, float throttle, bool isUpSideDown);
	public delegate void UpdateCarSpeedDelegate(out float carSpeed);
	public OnUpdateAIDelegate OnUpdateAI;
	public UpdateCarSpeedDelegate UpdateCarSpeed;
}

/// <summary>Stand-in for the traffic asset's wheel: suspension compression and roll-bar force.</summary>
public class TSSimpleCar_Wheel : MonoBehaviour
{
	public float compression;
	public float AntiRollBarForce;
}

/// <summary>Stand-in for the character animation helper: passes speed and direction to the animator.</summary>
public class Locomotion
{
	readonly Animator animator;
	public Locomotion(Animator animator) { this.animator = animator; }
	public void Do(float speed, float direction)
	{
		animator.SetFloat("Speed", speed);
		animator.SetFloat("Direction", direction);
	}
}

/// <summary>Stand-in for the world map asset's target icon.</summary>
public class WorldMapComponentCel : MonoBehaviour
{
	public Transform target;
}
