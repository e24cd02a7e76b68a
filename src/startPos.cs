/*
 * On Start, sends this object's NavMeshAgent to the assigned start transform; Update does nothing.
 */
using UnityEngine;

public class startPos : MonoBehaviour {
	
	public Transform start; 
	
	NavMeshAgent agent;
	
	void Start () {
		
		agent = gameObject.GetComponent<NavMeshAgent>();
		agent.SetDestination(start.position);
	}
	
	void Update () {
		
	}
}
