/*
 * Drives a NavMeshAgent first to a start point chosen through the static ChangeScene fields and
 * then, unless option is 0, on to an end point. Helper maps the indices 0 to 4 to named scene
 * objects before Start sets the first destination. Update then checks each frame for arrival and
 * either sends the agent on or stops it.
 */
using UnityEngine;

public class Patrol : MonoBehaviour {

    private Transform sP;
    private Transform eP;
    private NavMeshAgent agent;

    public void Helper() {
        // Any index outside 0 to 4, including the default -1, leaves sP null, so Start fails at
        // sP.position.
        if (ChangeScene.startPoint == 0) sP = GameObject.Find ("sse_entrance").transform;
        else if (ChangeScene.startPoint == 1) sP = GameObject.Find ("sdsb_entrance").transform;
        else if (ChangeScene.startPoint == 2) sP = GameObject.Find ("pdc_entrance").transform;
        else if (ChangeScene.startPoint == 3) sP = GameObject.Find ("library").transform;
        else if (ChangeScene.startPoint == 4) sP = GameObject.Find ("m5_entrance").transform;

        // With option 0 only the start point is used, so eP is never assigned.
        if (ChangeScene.option == 0) return;
        if (ChangeScene.endPoint == 0) eP = GameObject.Find ("sse_entrance").transform;
        else if (ChangeScene.endPoint == 1) eP = GameObject.Find ("sdsb_entrance").transform;
        else if (ChangeScene.endPoint == 2) eP = GameObject.Find ("pdc_entrance").transform;
        else if (ChangeScene.endPoint == 3) eP = GameObject.Find ("library").transform;
        else if (ChangeScene.endPoint == 4) eP = GameObject.Find ("m5_entrance").transform;
    }

    void Start() {
        Helper ();
        agent = GetComponent<NavMeshAgent>();
        agent.autoBraking = false;
		
        agent.updateRotation = true;
        agent.SetDestination(sP.position);
    }

    void Update() {
        // once the agent has reached the start point, go on to the destination
        if (ChangeScene.option != 0) {
            // Arrival means the path is computed and within stopping distance, and the agent
            // either has no path left or is standing still.
            if (!agent.pathPending && agent.remainingDistance <= agent.stoppingDistance) {
                if (!agent.hasPath || agent.velocity.sqrMagnitude == 0f) {
                    agent.updateRotation = true;
                    agent.SetDestination(eP.position);
                    agent.Resume();
                }
            }
        } else {
            if (!agent.pathPending && agent.remainingDistance <= agent.stoppingDistance) {
                if (!agent.hasPath || agent.velocity.sqrMagnitude == 0f) {
                    agent.Stop();
                }
            }
        }
    }
}
