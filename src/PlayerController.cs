/*
 * Runs a 2D basketball shot: a press while grounded and holding the ball records a touch point,
 * dragging starts a jump, and releasing (or landing after the apex while still pressing) spawns a
 * ball with a force set by drag direction and release height. Update reads input and sets animator
 * flags. FixedUpdate copies vertical velocity into "vSpeed" and derives grounding, the jump and
 * the apex flag from it. The two shoot methods compute angle, power and feedback. State passes
 * between them through animator parameters and the jumpBegan, shotApexReached and hasBall fields,
 * and Start must run first to fetch the tagged scene objects.
 */
using UnityEngine;

[System.Serializable]
public class PlayerController : MonoBehaviour {
private GameManager gameManager;
private Scoreboard scoreboard;
	
	//Score Manager Variables
	
	[HideInInspector]
	public Animator anim;
	
	/// <summary>
	/// Screen position where the press began; later compared with the pointer to detect a drag, and
	/// subtracted from the release point to get shot direction.
	/// </summary>
	[HideInInspector]
	public Vector3 touchPoint = Vector3.zero;
	private Vector3 releasePoint = Vector3.zero;
	
	[HideInInspector]
	public bool jumpBegan;
	
	
	/// <summary>
	/// Set by FixedUpdate once vertical speed falls to zero or below after a jump; reset after
	/// every shot.
	/// </summary>
	private bool shotApexReached;
	/// <summary>
	/// Cleared after a shot only in Free mode; restored by deadBall, or every frame in Timed and
	/// Tutorial modes.
	/// </summary>
	private bool hasBall = true;
	
	//Editable Variables
		
	public float jumpForce = 150;
	
	/// <summary>
	/// Release height is scaled against these bounds: (height - shotHeight) / (shotApex -
	/// shotHeight). For example, a release height of 3.0 gives 0.3849 / 0.42912 ≈ 0.897.
	/// </summary>
	public float shotApex = 3.04422f;
	public float shotHeight = 2.6151f;
	/// <summary>
	/// Added to the body's y position to get the ball's release height.
	/// </summary>
	public float standingShotHeight = 2.6f;
	
	public float shootingPower = 419;
	public float shotReleaseHeight;
	public float shotAnglePercentage;
	public float shotPowerPercentage;
	
	[HideInInspector]
	public float shotPowerDisplay;
	
	private Renderer powerMeterColor;
	private ArrowColor arrowColor;
	
	public Rigidbody2D basketball;
	
	/// <summary>
	/// Used only by getShotApex to remember the highest release height seen.
	/// </summary>
	private float getShotHeight;
	private float setShotApex;
	

	
 	public virtual void Start() {
 		// Each lookup relies on an object with that tag existing in the scene; the arrow is found
 		// on the first child of the first child.
 		this.gameManager = (GameManager)GameObject.FindWithTag("gameManager").GetComponent("GameManager");
		this.scoreboard = (Scoreboard)GameObject.FindWithTag("Scoreboard").GetComponent("Scoreboard");
		this.powerMeterColor = (Renderer)GameObject.FindWithTag("powerMeterColor").GetComponent(typeof(Renderer));
 		this.arrowColor = (ArrowColor)this.gameObject.transform.GetChild(0).GetChild(0).gameObject.GetComponent("ArrowColor");
		// Set the component into the animator variable
		this.anim = (Animator)this.GetComponent("Animator");
	}
	
	public virtual void FixedUpdate() {
		if (gameManager.condition == gameCondition.Unpaused) {
			anim.SetFloat("vSpeed", this.GetComponent<Rigidbody2D>().velocity.y);
			
				// Apex detection only counts after this controller has applied the jump force.
				if (jumpBegan) {
					if (anim.GetFloat("vSpeed") <= 0)
					shotApexReached = true;
				}
				// Player Is Grounded
	        	if (anim.GetFloat("vSpeed") != 0) {
					// Any nonzero vertical velocity, rising or falling, marks the player airborne;
					// only exactly zero counts as grounded.
					anim.SetBool("isGrounded", false);
				} else {
					anim.SetBool("isGrounded", true);
				}
			
				// Jump
				if (anim.GetBool("shotBegan") && anim.GetBool("isGrounded") && jumpBegan == false) {
					
					// Applied once per shot, because jumpBegan stays true until the shot is
					// released.
					this.GetComponent<Rigidbody2D>().AddForce(new Vector2(0, jumpForce));
					
					jumpBegan = true;
				}
		}
		
	}
	
	
	public virtual void Update() {
	if (gameManager.condition == gameCondition.Unpaused) {
	
		if (scoreboard.clockExpired == false && scoreboard.gameOver == false) {
			
			// Presses in the bottom eighth of the screen are ignored; with an 800-pixel-high
			// screen, y ≤ 100 never starts a gather.
			if (Input.GetMouseButtonDown(0)) {
				if (anim.GetBool("isGrounded")) {
					if (hasBall == true) {
						if (!(Input.mousePosition.y <= Screen.height/8)) {
		        			anim.SetBool("gatherBegan", true);
							
							touchPoint = Input.mousePosition;
						}
	        		} 
	    		}
	    	} else if (!Input.GetMouseButton(0)) {
				// Letting go before dragging cancels the gather without shooting.
				anim.SetBool("gatherBegan", false);
			}
		}
		
    		//If Assume A Shooting Position, Begin Shooting
    		if (anim.GetBool("gatherBegan") && touchPoint != Input.mousePosition) {
				// A shot begins only after the pointer moves off the touch point, and only from
				// the ground.
				if (anim.GetBool("isGrounded")) {
		  			anim.SetBool("gatherBegan", false);
					anim.SetBool("shotReleased", false);
					anim.SetBool("shotBegan", true);
				}
    		} 

			//During Shooting
			if (anim.GetBool("shotBegan")) {
				
			    	// Same power formula as shotPowerPercentage, times 100, used for the live
			    	// meter colour.
			    	shotPowerDisplay = ((((this.GetComponent<Rigidbody2D>()).transform.position.y)+(standingShotHeight)-(shotHeight))/(shotApex-shotHeight)) * 100;
					
					
					// While rising, above 98 shows green, else yellow; while falling, above 98
					// shows yellow, else red.
					if (Input.GetMouseButton(0) && anim.GetBool("isGrounded") == false) {
							if (anim.GetFloat("vSpeed") > 0) {
								if (shotPowerDisplay > 98) {
									powerMeterColor.material.color = Color.green;
								} else {
									powerMeterColor.material.color = Color.yellow;
								}
							} else {
								if (shotPowerDisplay > 98) {
									powerMeterColor.material.color = Color.yellow;
								} else {
									powerMeterColor.material.color = Color.red;
								}
							}
							
					}
					
					// && binds tighter than ||, so the shot fires on release, or on landing after
					// the apex even while the button is still held.
					if (!Input.GetMouseButton(0) || anim.GetBool("isGrounded") && shotApexReached) {
						
						
						//begin shot routine
						anim.SetBool("shotReleased", true);
						
						// Each hoop side uses a mirrored copy of the shot calculation.
						if (gameManager.hoop == hoopSide.Left) {
							shootBasketball();
						} else {
							shootBasketballRight();
						}

						
						anim.SetBool("shotBegan", false);
						// Clearing these lets the next press jump and detect a new apex.
						jumpBegan = false;
						shotApexReached = false;
						
						if (gameManager.mode == gameMode.Free) {
							hasBall = false;
							anim.SetBool("hasBall", false);
						}
						
					} 
				}
				
				// Timed and Tutorial modes hand the ball back every frame, whatever the shot
				// state.
				if (gameManager.mode == gameMode.Timed || gameManager.mode == gameMode.Tutorial) {
					hasBall = true;
					anim.SetBool("hasBall", true);
				}
		}
		
	}

	public virtual void shootBasketball(){
		
		releasePoint = Input.mousePosition;
		// Direction points from release to touch. Dragging 100 right and 100 down gives (-0.707,
		// 0.707); atan(-1) is -45°, negated to 45.
		var shootingPath = touchPoint - releasePoint;
		var pathMagnitude = shootingPath.magnitude;
		var shotDirection = shootingPath / pathMagnitude;
		
		shotAnglePercentage = Mathf.Rad2Deg*(Mathf.Atan(shotDirection.y / shotDirection.x)) * -1;
		
		// Other drag directions replace the computed one: up-left gives no force at 0, down-left
		// shoots straight up at 90, and up-right shoots flat left at 1.
		if (releasePoint.x < touchPoint.x && releasePoint.y > touchPoint.y) {
			shotDirection = new Vector3(0,0,0);
			shotAnglePercentage = 0;
		} else if (releasePoint.x < touchPoint.x) {
			shotDirection = new Vector3(0,1,0);
			shotAnglePercentage = 90;
		} else if (releasePoint.y > touchPoint.y) {
			shotDirection = new Vector3(-1,0,0);
			shotAnglePercentage = 1;
		}	

		scoreboard.displayShotAngle(shotAnglePercentage.ToString("F1"));
		
		shotReleaseHeight = this.GetComponent<Rigidbody2D>().transform.position.y + standingShotHeight;
		
		// The ball spawns 0.35 units to the player's left.
		var getShotPosition = this.GetComponent<Rigidbody2D>().transform.position.x - 0.35f;
		
		shotPowerPercentage = ((shotReleaseHeight)-(shotHeight))/(shotApex-shotHeight);
		
	
		var shootingMagnitude = shootingPower;
		
		// Within 45–55° the magnitude rises linearly by up to 13; at 50° it is 419 + 6.5 = 425.5.
		// Later branches can still overwrite this magnitude and feedback.
		if (shotAnglePercentage >= 45 && shotAnglePercentage <= 55) {
			shootingMagnitude = shootingPower + ((shotAnglePercentage - 45) / 10 * 13);
			scoreboard.displayShotFeedback("GOOD RELEASE!");
			powerMeterColor.material.color = Color.green;
			arrowColor.greenArrow();
		}
		
		
		// Only the first matching branch runs. Low power while rising, or any angle under 45,
		// scales the magnitude by power; at 0.9 with 419, (419 - 1) × 0.9 = 376.2.
		if ((shotPowerPercentage < 0.95f && anim.GetFloat("vSpeed") > 0) || shotAnglePercentage < 45 ) {
			//First if - Too low
			//Second if - Releasing too early / Before reaching maximum height
			
			
			shootingMagnitude = (shootingMagnitude-1) * (shotPowerPercentage);
			
		 // Under 40° is red, 40–45° yellow; otherwise the angle was fine and the release came
		 // early.
		 if (shotAnglePercentage < 40) {
				scoreboard.displayShotFeedback("TOO LOW..\nTRY AIMING HIGHER");
				arrowColor.redArrow();
			} else if (shotAnglePercentage < 45) {
				scoreboard.displayShotFeedback("SLIGHTLY LOW..\nTRY AIMING HIGHER");
				arrowColor.yellowArrow();
			} else {
				scoreboard.displayShotFeedback("TOO EARLY..\nTRY RELEASING LATER");
				powerMeterColor.material.color = Color.yellow;
			}		
			
		} else if (shotPowerPercentage < 0.98f && anim.GetFloat("vSpeed") > 0){
			//Releasing slighty early
			
			shootingMagnitude = (shootingPower + 5) + ((shotAnglePercentage - 45) / 10 * 13);
			// Power between 0.95 and 0.98 while rising gives shootingPower + 5 plus the angle
			// term; at 50° that is 430.5.
			scoreboard.displayShotFeedback("SLIGHTLY EARLY..\nTRY RELEASING A BIT LATER");
			powerMeterColor.material.color = Color.yellow;
			
		} else if (anim.GetFloat("vSpeed") <= 0) {
			//Releasing Late
			
			if (shotReleaseHeight > standingShotHeight + 0.1f) {
				// A falling release more than 0.1 above standing height is scaled by power.
				shootingMagnitude = shootingPower;
				shootingMagnitude = (shootingMagnitude-1) * (shotPowerPercentage);
			} else {
				// Otherwise, near standing height, a fixed weak force of 100 is used.
				shootingMagnitude = 100;
			}
		    
		    	
			// Late feedback is split at the same 0.98 power threshold as the meter.
			if (shotPowerPercentage > 0.98f) {
				scoreboard.displayShotFeedback("SLIGHTLY LATE..\nTRY RELEASING SOONER");
				powerMeterColor.material.color = Color.yellow;
				
			} else {
				scoreboard.displayShotFeedback("TOO LATE..\nTRY RELEASING SOONER");
				powerMeterColor.material.color = Color.red;
			}
			
		} else if (shotAnglePercentage > 55) {
			// Reached only when rising with power of at least 0.98, so the magnitude stays at
			// shootingPower.
			if (shotAnglePercentage > 60) {
				scoreboard.displayShotFeedback("TOO HIGH..\nTRY AIMING LOWER");
				arrowColor.redArrow();
			} else {
				scoreboard.displayShotFeedback("SLIGHTLY HIGH..\nTRY AIMING LOWER");
				arrowColor.yellowArrow();
			}
		}	
		
		
		
		// Spawns a new copy of the ball prefab at the release point, with no rotation.
		Rigidbody2D bp = (Rigidbody2D)Instantiate(basketball, new Vector3(getShotPosition, shotReleaseHeight,0), Quaternion.Euler(0,0,0));

		
			
		// Force is the unit direction times the magnitude; the zero-direction case launches no
		// force.
		bp.GetComponent<Rigidbody2D>().AddForce(shotDirection*(shootingMagnitude));
		
		// Negative torque spins the leftward shot; the right-hoop version uses +2.5.
		bp.GetComponent<Rigidbody2D>().AddTorque(-2.5f);
		
		
	}

	/// <summary>
	/// Mirror of shootBasketball: the angle is not negated, the x comparisons are reversed, and the
	/// ball spawns 0.35 to the right. Dragging 100 left and 100 down gives (0.707, 0.707) and 45°.
	/// </summary>
	public virtual void shootBasketballRight(){
		
		releasePoint = Input.mousePosition;
		var shootingPath = touchPoint - releasePoint;
		var pathMagnitude = shootingPath.magnitude;
		var shotDirection = shootingPath / pathMagnitude;
		
		shotAnglePercentage = Mathf.Rad2Deg*(Mathf.Atan(shotDirection.y / shotDirection.x));
		
		if (releasePoint.x > touchPoint.x && releasePoint.y > touchPoint.y) {
			shotDirection = new Vector3(0,0,0);
			shotAnglePercentage = 0;
		} else if (releasePoint.x > touchPoint.x) {
			shotDirection = new Vector3(0,1,0);
			shotAnglePercentage = 90;
		} else if (releasePoint.y > touchPoint.y) {
			shotDirection = new Vector3(1,0,0);
			shotAnglePercentage = 1;
		}	

		scoreboard.displayShotAngle(shotAnglePercentage.ToString("F1"));
		
		shotReleaseHeight = this.GetComponent<Rigidbody2D>().transform.position.y + standingShotHeight;
		
		var getShotPosition = this.GetComponent<Rigidbody2D>().transform.position.x + 0.35f;
		
		shotPowerPercentage = ((shotReleaseHeight)-(shotHeight))/(shotApex-shotHeight);
		
	
		var shootingMagnitude = shootingPower;
		
		if (shotAnglePercentage >= 45 && shotAnglePercentage <= 55) {
			shootingMagnitude = shootingPower + ((shotAnglePercentage - 45) / 10 * 13);
			scoreboard.displayShotFeedback("GOOD RELEASE!");
			powerMeterColor.material.color = Color.green;
			arrowColor.greenArrow();
		}
		
		
		if ((shotPowerPercentage < 0.95f && anim.GetFloat("vSpeed") > 0) || shotAnglePercentage < 45 ) {
			//First if - Too low
			//Second if - Releasing too early / Before reaching maximum height
			
			
			shootingMagnitude = (shootingMagnitude-1) * (shotPowerPercentage);
			
			if (shotAnglePercentage < 40) {
				scoreboard.displayShotFeedback("TOO LOW..\nTRY AIMING HIGHER");
				arrowColor.redArrow();
			} else if (shotAnglePercentage < 45) {
				scoreboard.displayShotFeedback("SLIGHTLY LOW..\nTRY AIMING HIGHER");
				arrowColor.yellowArrow();
			} else {
				scoreboard.displayShotFeedback("TOO EARLY..\nTRY RELEASING LATER");
				powerMeterColor.material.color = Color.yellow;
			}		
			
		} else if (shotPowerPercentage < 0.98f && anim.GetFloat("vSpeed") > 0){
			//Releasing slighty early
			
			shootingMagnitude = (shootingPower + 5) + ((shotAnglePercentage - 45) / 10 * 13);
			scoreboard.displayShotFeedback("SLIGHTLY EARLY..\nTRY RELEASING A BIT LATER");
			powerMeterColor.material.color = Color.yellow;
			
		} else if (anim.GetFloat("vSpeed") <= 0) {
			//Releasing Late
			
		    	if (shotReleaseHeight > standingShotHeight + 0.1f) {
				shootingMagnitude = shootingPower;
				shootingMagnitude = (shootingMagnitude-1) * (shotPowerPercentage);
			} else {
				shootingMagnitude = 100;
			}
			if (shotPowerPercentage > 0.98f) {
				scoreboard.displayShotFeedback("SLIGHTLY LATE..\nTRY RELEASING SOONER");
				powerMeterColor.material.color = Color.yellow;
				
			} else {
				scoreboard.displayShotFeedback("TOO LATE..\nTRY RELEASING SOONER");
				powerMeterColor.material.color = Color.red;
			}
			
		} else if (shotAnglePercentage > 55) {
			if (shotAnglePercentage > 60) {
				scoreboard.displayShotFeedback("TOO HIGH..\nTRY AIMING LOWER");
				arrowColor.redArrow();
			} else {
				scoreboard.displayShotFeedback("SLIGHTLY HIGH..\nTRY AIMING LOWER");
				arrowColor.yellowArrow();
			}
		}	
		
		
		
		Rigidbody2D bp = (Rigidbody2D)Instantiate(basketball, new Vector3(getShotPosition, shotReleaseHeight,0), Quaternion.Euler(0,0,0));
		
			
		bp.GetComponent<Rigidbody2D>().AddForce(shotDirection*(shootingMagnitude));
		
		bp.GetComponent<Rigidbody2D>().AddTorque(2.5f);
		
	}

	
	/// <summary>
	/// Keeps the highest release height seen in setShotApex and logs each new maximum; nothing here
	/// resets it.
	/// </summary>
	public virtual void getShotApex(){
		getShotHeight = ((this.GetComponent<Rigidbody2D>()).transform.position.y)+(standingShotHeight);
		if (getShotHeight > setShotApex) {
		setShotApex = getShotHeight;
		Debug.Log("APEX:" + setShotApex);
		}
	}
	
	/// <summary>
	/// Returns the ball to the player, which Free mode needs before the next press can start a
	/// gather.
	/// </summary>
	public virtual void deadBall(){
		hasBall = true;
		anim.SetBool("hasBall", true);
	}
}
