/*
 * Runs a chase camera that follows the race leader, or the second-place racer when the leader is
 * tagged Player. Update picks the target each frame from RankManager's first two ranks and sets
 * the viewport for split-screen mode. LateUpdate then eases the angle, height and speed-scaled
 * distance toward the target. It places the camera and aims it lookAtHeight above the target.
 */
using UnityEngine;

[RequireComponent(typeof(Camera))]
public class rakipKamera : MonoBehaviour {
	
	public Transform target;		public float distance = 5.0f;				public float height = 1.5f;					public float heightDamping = 2.0f;			public float rotationSnapTime = 0.35f;		public float distanceSnapTime = 1.5f;
	
	public float lookAtHeight = 0.0f;
	
	public float distanceMultiplier = 0.025f;
	
	private Vector3 lookAtVector;
	
	private float usedDistance;
	
	private float wantedRotationAngle;
	private float wantedHeight;
	
	private float currentRotationAngle = 45;	private float currentHeight;
	private Quaternion currentRotation;
	
	private Vector3 wantedPosition;
	
	private float yVelocity = 0.0f;
	private float zVelocity = 0.0f;
	
	
	// Use this for initialization
	void Start () {
		
		// This is set once here, so later changes to lookAtHeight are ignored.
		lookAtVector = new Vector3(0,lookAtHeight,0);
		
		
		
		
		if(currentRotationAngle <= 0){
			
			currentRotationAngle=45;
			
		}
		
		// A lower depth renders this camera before cameras with higher depth.
		GetComponent<Camera>().depth=-2f;
		
		// This replaces whatever distance was set in the Inspector.
		distance=7;
		
		
	}


	
	void Update(){
		
		if(RankManager.instance == null)
			print("rankmanager nulll");
		
		if(RankManager.instance.racerRanks[0] == null)
			print("RankManager.instance.racerRanks[0] nulll");
		
		if(RankManager.instance.racerRanks[0].racer == null)
			print("RankManager.instance.racerRanks[0].racer nulll");
		
		
		
		Transform leader= RankManager.instance.racerRanks[0].racer.transform;
		if(!leader.gameObject.tag.Equals("Player"))
			target=leader;
		else
		{
			target= RankManager.instance.racerRanks[1].racer.transform;
			
		}
		
		
		if(PlayerCamera.splitKameraDurum==1)
			GetComponent<Camera>().rect=new Rect(0,0, 1f, 0.5f);
		else if(PlayerCamera.splitKameraDurum==2)
			GetComponent<Camera>().rect=new Rect(0.5f,0, 1f, 1f);
			
		
	}
	
	
	void LateUpdate () {
		if (target != null) {
			
			
			
			wantedHeight = target.position.y + height;
			currentHeight = transform.position.y;
			
			
			currentRotationAngle = Mathf.SmoothDampAngle (currentRotationAngle, wantedRotationAngle, ref yVelocity, rotationSnapTime);
			currentHeight = Mathf.Lerp (currentHeight, wantedHeight, heightDamping * Time.deltaTime);
			
			
			wantedPosition = target.position;
			wantedPosition.y = currentHeight;
			
			// The goal grows with speed: at 40 units per second it is 7 + 40 × 0.025 = 8.
			usedDistance = Mathf.SmoothDampAngle(usedDistance, distance + target.GetComponent<Rigidbody>().velocity.magnitude * distanceMultiplier, ref zVelocity, distanceSnapTime);
			
			wantedPosition += Quaternion.Euler(0,currentRotationAngle,0) * new Vector3(0,0,-usedDistance);
			
			
			
			HandleRotation();
			
			
			transform.position = wantedPosition;
			transform.LookAt(target.position + lookAtVector);
		}
	}
	
	void HandleRotation(){
		
		// A local forward velocity of -1 or less means the target is reversing, so the camera
		// turns toward its front.
		if(target.InverseTransformDirection(target.GetComponent<Rigidbody>().velocity).z<=-1 || Input.GetKey(KeyCode.C)){
			
			wantedRotationAngle = target.eulerAngles.y +180;
			
		}else{
			
			wantedRotationAngle = target.eulerAngles.y;
			
			
		}
		
		
		
	}
	
	
	
}
