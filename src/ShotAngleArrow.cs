/*
 * Rotates this object about z to point along the player's aim while a drag is in progress. Each
 * frame it turns the slope of the drag into degrees. Drags on the side away from the hoop are
 * pinned to fixed angles.
 */
using UnityEngine;
using UnityEngine.UI;
public class ShotAngleArrow : MonoBehaviour {		
	private GameManager gameManager;
	private PlayerController player;

// Use this for initialization
		public virtual void Start () {
			gameManager = (GameManager)GameObject.FindWithTag("gameManager").GetComponent("GameManager");
			player = (PlayerController)GameObject.FindWithTag("Player").GetComponent("PlayerController");
		}
	
	// Update is called once per frame
		public virtual void Update () {
			if(player.jumpBegan == true && Input.mousePosition != player.touchPoint) {
				// Aim runs from the current mouse position back to where the touch began, so
				// dragging down and to the right aims up and to the left.
				Vector3 direction = player.touchPoint - Input.mousePosition;
				float distance = direction.magnitude;
				// Distance cannot be zero here, because the guard above skips frames where the
				// mouse equals the touch point.
				Vector3 directionNormalized = direction / distance;
				// 57.29578 converts the arctangent from radians to degrees, so the value lies
				// between -90 and 90.
				float dirNMath = (57.29578f * Mathf.Atan((directionNormalized.y / directionNormalized.x)) * -1);			
				if(gameManager.hoop == hoopSide.Left) {
					if(Input.mousePosition.x < player.touchPoint.x && Input.mousePosition.y > player.touchPoint.y)
					{
						dirNMath=0;
						// For the left hoop z is dirNMath - 90, so a forced 0 gives -90, which
						// eulerAngles reads back as 270.
						float angleToChange = (90 - dirNMath) * -1;							
						Vector3 tempVar = gameObject.transform.eulerAngles;
						tempVar.z = angleToChange;
						gameObject.transform.eulerAngles = tempVar;
					}
					else if(Input.mousePosition.x < player.touchPoint.x)
					{
						dirNMath = 90;
						float angleToChange = (90 - dirNMath) * -1;						
						Vector3 tempVar = gameObject.transform.eulerAngles;
						tempVar.z = angleToChange;
						gameObject.transform.eulerAngles = tempVar;
					}
					else if(Input.mousePosition.y > player.touchPoint.y)
					{
						dirNMath=0;
						float angleToChange = (90 - dirNMath) * -1;						
						Vector3 tempVar = gameObject.transform.eulerAngles;
						tempVar.z = angleToChange;
						gameObject.transform.eulerAngles = tempVar;
					}
					else 
					{						
						// A mouse right of and below the touch point by equal amounts gives
						// dirNMath 45 and z -45, which reads back as 315.
						float angleToChange = (90 - dirNMath) * -1;						
						Vector3 tempVar = gameObject.transform.eulerAngles;
						tempVar.z = angleToChange;
						gameObject.transform.eulerAngles = tempVar;
					}
				}
				else 
				{
						if(Input.mousePosition.x > player.touchPoint.x && Input.mousePosition.y > player.touchPoint.y)
						{
							dirNMath=0;
							// For the right hoop z is 270 - dirNMath, so this up-and-right drag
							// pins the arrow at 270.
							float angleToChange = 270 - dirNMath;							
							Vector3 tempVar = gameObject.transform.eulerAngles;
							tempVar.z = angleToChange;
							gameObject.transform.eulerAngles = tempVar;
							return;
						}
						else if(Input.mousePosition.x > player.touchPoint.x)
						{
							dirNMath = 90;
							float angleToChange = 90 - dirNMath;						
							Vector3 tempVar = gameObject.transform.eulerAngles;
							tempVar.z = angleToChange;
							gameObject.transform.eulerAngles = tempVar;
						}
						else if(Input.mousePosition.y > player.touchPoint.y)
						{
							dirNMath=0;
							float angleToChange = 270 - dirNMath;						
							Vector3 tempVar = gameObject.transform.eulerAngles;
							tempVar.z = angleToChange;
							gameObject.transform.eulerAngles = tempVar;
						}
						else 
						{						
							// A mouse left of and below the touch point by equal amounts gives
							// dirNMath -45 and z 315.
							float angleToChange = 270 - dirNMath;						
							Vector3 tempVar = gameObject.transform.eulerAngles;
							tempVar.z = angleToChange;
							gameObject.transform.eulerAngles = tempVar;
						}
				}
			}
		}
}
