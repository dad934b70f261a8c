/*
 * Drives a NavMesh agent around a loop of waypoints taken from the children of ms_wayPointManager,
 * and halts it while an object tagged "Player" is inside its trigger. Awake caches the points, the
 * agent's starting speed and the components. Update steers toward the current point and advances
 * the index. Entering the trigger zeroes the speed and sounds the horn, and leaving it schedules
 * Run ten seconds later to restore the cached speed.
 */
using UnityEngine;

[RequireComponent(typeof(UnityEngine.NavMeshAgent))]
[RequireComponent(typeof(AudioSource))]
public class AI_Cars : MonoBehaviour {

	public Transform ms_wayPointManager;									//For Getting all waypoint into a array [Must Assign in the Editor]

	[Header ("Assign HeadLight Main")]
	public GameObject HeadLightMain;										//For Closing HeadLight when AI Cars stops
	/*Private*/
	Transform[] ms_allPoints;												//Used with wayPointManager
	int ms_currentPoint;													// Index of the waypoint currently driven to
	UnityEngine.NavMeshAgent ms_agent;										//To use navMesh
	AudioSource ms_horn;
	float ms_agentSpeed;
	Animation ms_tyreAnim;


	void Awake(){
		// Points keep their hierarchy order; the manager needs at least one child, since Ms_Path
		// indexes ms_allPoints[0] from the first frame.
		ms_allPoints = new Transform[ms_wayPointManager.childCount] ;
		for(int i = 0; i < ms_allPoints.Length; i ++){
			ms_allPoints[i] = ms_wayPointManager.GetChild(i);
		}
		ms_agent = GetComponent<UnityEngine.NavMeshAgent>();
		HeadLightMain.SetActive(false);
		ms_horn = GetComponent<AudioSource>();
		// Cached before any stop so Run can put back this speed after OnTriggerEnter sets it to
		// zero.
		ms_agentSpeed = ms_agent.speed;
		ms_agent.avoidancePriority = 40;
		ms_tyreAnim = GetComponent<Animation>();
	}

	void Update () {
		Ms_Path ();
	}

	/// <summary>
	/// Follow Waypoints.
	/// </summary>
	void Ms_Path(){
		if (ms_agent.enabled) {
			ms_agent.SetDestination (ms_allPoints [ms_currentPoint].transform.position);
			Vector3 ms_endPosition = ms_agent.pathEndPosition;

			if(!ms_agent.hasPath)
			{
				ms_agent.autoRepath = true;
			}
			// The switch tests the agent's path end, within 5 units, rather than the waypoint
			// itself; with 4 points, reaching index 3 wraps back to 0.
			if (Vector3.Distance (transform.position, ms_endPosition) < 5f) {
				if (ms_currentPoint == ms_allPoints.Length - 1) {
					ms_currentPoint = 0;
					ms_agent.SetDestination (ms_allPoints [ms_currentPoint].transform.position);
				} else {
					ms_currentPoint++;
					ms_agent.SetDestination (ms_allPoints [ms_currentPoint].transform.position);
				}
			}
		} 
	}
		
	

	void OnTriggerEnter(Collider other){
		if (other.tag == "Player") {
			// Re-entering within the 10 s delay cancels the pending restart, so the car stays
			// stopped until the player leaves again.
			CancelInvoke ("Run");
			ms_agent.speed = 0f;
			HeadLightMain.SetActive (true);
			Ms_hornControl (true);
			if (ms_tyreAnim.isPlaying) {
				ms_tyreAnim.Stop ();
			}
		}
		if (other.tag == "AI_Cars") {
			ms_agent.autoRepath = true;
		}
	}

	void OnTriggerExit(Collider other){
		if (other.tag == "Player") {
			Invoke ("Run", 10f);
		}
	}

	void Ms_hornControl(bool isPlay){
		if (isPlay) {
			if (ms_horn.isPlaying) {
				ms_horn.Stop ();
			}
			ms_horn.Play ();
		} else if (!isPlay) {
			ms_horn.Stop ();
		}
	}

	void Run(){
		ms_agent.speed = ms_agentSpeed;
		HeadLightMain.SetActive (false);

		Ms_hornControl (false);
		if (!ms_tyreAnim.isPlaying) {
			ms_tyreAnim.Play ();
		}
	}

}
