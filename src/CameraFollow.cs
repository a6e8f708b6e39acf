/*
 * Moves a camera each frame toward a point offset from a target and turns it to face that target.
 * A runtime helper transform holds the wanted camera spot. Update calls SmoothFollow, which places
 * the helper at the target plus the offset in the helper's own axes and orbits it from mouse or
 * stick input. SmoothFollow then lerps the camera toward the helper and pulls it in front of
 * tagged obstacles hit by a ray from the target. Update then aims the camera by slerp or LookAt,
 * and GetNearClipPlane with CheckCameraPoints measures the nearest non-"Player" hit toward the
 * near-plane corners.
 */
using UnityEngine;

public class CameraFollow : MonoBehaviour
{
	
	private const float error = 0f;
	public Transform target;
	public Vector3 targetOffset = new Vector3(0f, 3.5f, 7f);
	public float followSpeed=6;
	public float inputRotationSpeed=100f;

	public bool lockRotation;
	public float rotateDamping=100;

	public bool mouseFreelook;//use mouse x and y to rotate camera around player

	public float maxVert = 20.0f; // set max vertical camera angle
	public float minVert = -25.0f; // set min vertical camera angle

	public GameObject waterFilter;//remove the water filter from the camera

	public string[] avoidClippingTags;//tags for objects to avoid the camera clipping through

	private Transform followTarget;//copys target position

	private bool camColliding = false;
	private float startingAngle;
	Camera camera;

	public GameObject cameraCaca;//to get the relative up and down of the camera, this can be aligned with the camera
	private float cacaPower;

	void Awake ()
	{
		//set up for clipping control
		camera = cameraCaca.GetComponent<Camera>();

		// The helper is a new scene object that keeps its rotation between frames, so orbiting
		// input piles up on it over time.
		followTarget = new GameObject().transform;
		followTarget.name="Camera Target";

		//set up the water filter
		if(waterFilter){
			waterFilter.GetComponent<Renderer>().enabled=false;
		}

		if(target == null){
			Debug.LogError("'CameraFollow script' has no target assigned to it", transform);
		}

		if(mouseFreelook)
		{
			// With rotateDamping at zero, Update skips SmoothLookAt and snaps the camera with
			// LookAt every frame.
			rotateDamping = 0;
		}

	}

	void Update ()
	{
		if(target == null)
		{
			return;//no target
		}

		SmoothFollow();

		if(rotateDamping > 0f)
		{
			SmoothLookAt();
		}else{
			transform.LookAt(target);
		}

		if(Input.GetButtonDown("CameraBehind"))
		{
			// Copying the target's rotation makes the next frame's Translate lay the offset along
			// the target's axes, which places the camera behind it.
			followTarget.rotation=target.rotation;
		}

	}

	void SmoothLookAt()//look and rotate around the subject
	{
		Quaternion rotation = Quaternion.LookRotation(target.position - transform.position);
		// Slerp clamps its factor to 1, so a damping of 100 at 60 fps (about 1.67) snaps the
		// camera in one frame.
		transform.rotation = Quaternion.Slerp(transform.rotation, rotation, rotateDamping * Time.deltaTime);
	}

	void SmoothFollow ()//follow the subjects position
	{
		//copy target position
		followTarget.position=target.position;
		// With an identity rotation, the default offset (0, 3.5, 7) puts the helper 3.5 up and 7
		// along +z from the target.
		followTarget.Translate(targetOffset, Space.Self);

		if(lockRotation)
		{
			followTarget.rotation = target.rotation;
		}	

		//choice to lock behind player or mouse free look on x y
		if(mouseFreelook)
		{
			float rot = Input.GetAxis("Mouse X") * inputRotationSpeed * Time.deltaTime;
			// RotateAround the target keeps the helper's distance to the target while turning its
			// yaw about world up.
			followTarget.RotateAround(target.position, Vector3.up, rot);

			float rot2 = Input.GetAxis("Mouse Y") * inputRotationSpeed * Time.deltaTime;
			followTarget.RotateAround(target.position, transform.right, -rot2);
			// Turns back whatever pitch passes maxVert or minVert.
			float vert = Mathf.DeltaAngle(0f, followTarget.eulerAngles.x);
			// For example, a pitch of 30 with maxVert 20 rotates the helper back by -10.
			followTarget.RotateAround(target.position, followTarget.right, Mathf.Clamp(vert, minVert, maxVert) - vert);
		} else{
			float rot = Input.GetAxis("CamHorizontal") * inputRotationSpeed * Time.deltaTime;
			followTarget.RotateAround(target.position, Vector3.up, rot);

			// Holding full input for 0.25 s moves cacaPower by 1. The clamps keep offset y between
			// 0 and 2, and it takes effect on the next Translate.
			cacaPower += Input.GetAxis("CamVertical") * -4.0f * Time.deltaTime;
			if(cacaPower > 1.5f){
				cacaPower = 1.5f;
			}
			if(cacaPower < -0.5f){
				cacaPower = -0.5f;
			}
			targetOffset.y = cacaPower + 0.5f;

		}

		// At followSpeed 6 and 60 fps the factor is 0.1, so the camera closes a tenth of the
		// remaining gap each frame.
		Vector3 cameraToMove = Vector3.Lerp(transform.position, followTarget.position, followSpeed * Time.deltaTime);
		Vector3 vecBetweenCameratoTarget = cameraToMove - target.position;

		//camera avoid clipping stuff
		RaycastHit hit;

		// The extra 0.01 lets the ray reach just past the camera spot. Hits on untagged objects
		// leave the camera at the lerped spot.
		if(Physics.Raycast(target.position, vecBetweenCameratoTarget, out hit, vecBetweenCameratoTarget.magnitude + 0.01f)){
			transform.position = cameraToMove;
				
			foreach (string tag in avoidClippingTags) 
			{
				if(hit.transform.tag == tag)
				{
					// The camera sits 0.01 short of the hit along the ray, on the target's side.
					transform.position = hit.point - vecBetweenCameratoTarget.normalized * 0.01f;
				}

			}
		}else{
			transform.position = cameraToMove;
		}
	

	}

	private struct ClipPlanePoints {
		public Vector3 UpperLeft;
		public Vector3 UpperRight;
		public Vector3 LowerLeft;
		public Vector3 LowerRight;
	}
	
	private ClipPlanePoints GetNearClipPlane (Vector3 pos)
	{
		ClipPlanePoints clipPlanePoints = new ClipPlanePoints();
		float nearDistance = camera.nearClipPlane;
		// A 60° view and a 0.3 near plane give a half height of about 0.17.
		float halfHeight = nearDistance * Mathf.Tan(camera.fieldOfView * 0.5f * Mathf.Deg2Rad);
		float halfWidth = halfHeight * camera.aspect;
		// Each corner starts at pos, moves sideways and up or down along this object's axes, then
		// moves forward by the near distance.
		clipPlanePoints.LowerRight = pos + (transform.right * halfWidth);
		clipPlanePoints.LowerRight -= transform.up * halfHeight;
		clipPlanePoints.LowerRight += transform.forward * nearDistance;
		clipPlanePoints.LowerLeft = pos - (transform.right * halfWidth);
		clipPlanePoints.LowerLeft -= transform.up * halfHeight;
		clipPlanePoints.LowerLeft += transform.forward * nearDistance;
		clipPlanePoints.UpperRight = pos + (transform.right * halfWidth);
		clipPlanePoints.UpperRight += transform.up * halfHeight;
		clipPlanePoints.UpperRight += transform.forward * nearDistance;
		clipPlanePoints.UpperLeft = pos - (transform.right * halfWidth);
		clipPlanePoints.UpperLeft += transform.up * halfHeight;
		clipPlanePoints.UpperLeft += transform.forward * nearDistance;
		return clipPlanePoints;
	}
	
	private float CheckCameraPoints (Vector3 from, Vector3 to)
	{
		// A value of 0 stands for no hit yet. Each later corner either fills it or replaces it
		// with a shorter distance, and 0 is returned when only "Player" objects or nothing are
		// hit.
		float nearestDistance = 0f;
		RaycastHit raycastHit;
		if (Physics.Linecast(from, to, out raycastHit) && !raycastHit.transform.CompareTag("Player")) 
		{
			nearestDistance = raycastHit.distance;
		}
		var clipPlanePoints = GetNearClipPlane(to);
		if (Physics.Linecast(from, clipPlanePoints.UpperLeft, out raycastHit) && !raycastHit.transform.CompareTag("Player"))
		{
			if (nearestDistance == 0f || raycastHit.distance < nearestDistance)
			{
				nearestDistance = raycastHit.distance;
			}				
		}			
		if (Physics.Linecast(from, clipPlanePoints.UpperRight, out raycastHit) && !raycastHit.transform.CompareTag("Player")) 
		{				
			if (nearestDistance == 0f || raycastHit.distance < nearestDistance)	
			{
				nearestDistance = raycastHit.distance;
			}
		}						
		if (Physics.Linecast(from, clipPlanePoints.LowerLeft, out raycastHit) && !raycastHit.transform.CompareTag("Player")) 
		{
			if (nearestDistance == 0f || raycastHit.distance < nearestDistance)	
			{
				nearestDistance = raycastHit.distance;
			}
		}						
		if (Physics.Linecast(from, clipPlanePoints.LowerRight, out raycastHit) && !raycastHit.transform.CompareTag("Player")) 
		{
			if (nearestDistance == 0f || raycastHit.distance < nearestDistance)	
			{
				nearestDistance = raycastHit.distance;
			}
		}			
		return nearestDistance;
	}

}
