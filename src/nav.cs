/*
 * On Start, sends this object's NavMeshAgent to the assigned destination transform.
 */
using UnityEngine;

public class nav : MonoBehaviour {
	
	public Transform destination;
	
	NavMeshAgent agent;
	
	void Start () {
		
		agent = gameObject.GetComponent<NavMeshAgent>();
		agent.SetDestination(destination.position);
	}
}
