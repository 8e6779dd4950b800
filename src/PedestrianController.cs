using UnityEngine;

/// <summary>
/// Moves a walker using the traffic AI made for cars. TSTrafficAI must be on the same object,
/// because Start hooks its callbacks there.
/// </summary>
public class PedestrianController : MonoBehaviour {
  
  protected Animator animator;
  
  private float speed;
  public float direction;
  private Locomotion locomotion;
  
  private Rigidbody body;
  
  void Start () {
  		body = GetComponent<Rigidbody>();
      animator = GetComponent<Animator>();
      locomotion = new Locomotion(animator);
        TSTrafficAI traffic = GetComponent<TSTrafficAI>();
        traffic.OnUpdateAI = OnAIUpdate;

        traffic.UpdateCarSpeed = UpdateSpeed;
    }
  
  void UpdateSpeed(out float carSpeed){
  	// Reports world-space z velocity, not speed along the walker's facing.
  	carSpeed = body.velocity.z;
  }
  
	void OnAIUpdate(float steering, float brake, float throttle, bool isUpSideDown){ //Emit by TrafficAI Component
	  // Throttle 0.8 with brake 0.3 gives speed 0.5; braking harder than the throttle clamps speed
	  // to 0.
	  speed = Mathf.Clamp01(throttle-brake);
	  direction = steering;
	}
	void Update(){
	  if(animator){
	    if(body.constraints != RigidbodyConstraints.FreezeRotation){
	    //Freezing any direction change because we don't need to differentiate count of control point for each lane.
	    //It will simplify traffic system and avoid difficult calulations, like upvector etc.
	      body.constraints = RigidbodyConstraints.FreezeRotation;
	    }
	    
	    // Steering maps to degrees: steering 0.5 gives 22.5.
	    locomotion.Do(speed, 45*direction);
	  }
	}
	
}
