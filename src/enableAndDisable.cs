/*
 * Configures the scene once in Awake from the current level number and from static flags that the
 * trigger scripts leave behind before the last scene load. For level 7 it switches between ship,
 * on-foot and car setups, and for levels 8 and 9 it uses fixed on-foot setups. Each branch toggles
 * the player, vehicles, cameras, touch UI, minimap views and icons, enemies and objective text,
 * and sets whether newEnvironment_canvas counts player health. In level 7 the order is ship,
 * beach, car, then gate: the two private statics make the car branch run once before the gate
 * branch may run, and their values carry over scene reloads.
 */
using ControlFreak2;
using UnityEngine;

public class enableAndDisable : MonoBehaviour {
    


    public GameObject ship;
    public GameObject ship2; 
    public GameObject mobileCarShip;
    public GameObject player;
    public GameObject shipCameraRig;
    public GameObject cf2;
    public GameObject Image1;
    public GameObject image2;
    public GameObject mobileButton;
    public GameObject colliderBoundry;
    public GameObject car;
    public GameObject carDummy;
    public GameObject carCameraRig;
    public GameObject carDummy2;

    public GameObject gate_level8;
    public GameObject gate_level8_dummy;
    public GameObject gat_level9;
    public GameObject gate2_level9;
    public GameObject gatedummy_level9;

    public GameObject minimap_ship;
    public GameObject minimap_car;
    public GameObject minimap_player;
    public GameObject ship_minimapIcon;
    public GameObject car_minimapIcon;
    public GameObject towerButton1_minimapIcon;
    public GameObject towerButton2_minimapIcon;
    public GameObject mainBuilding_minimapIcon;

    public GameObject level7_enemy1;
    public GameObject level7_enemy2;
    public GameObject level8_enemy;
    public GameObject level9_enemy;

    public GameObject level7_objectiveText;
    public GameObject level8_objectiveText;
    public GameObject level9_objectiveText;

    public Transform playerGate_transform;

    public Transform player_level8_transform;

    public Transform player_leve9_transform;
    public Transform gat1_level9_transform;
    public Transform gate2_level9_transform;

    /// <summary>
    /// Set by the car branch so it cannot run again on later loads; only the ship branch clears it.
    /// </summary>
    static bool norunConditon = false;
    

    /// <summary>
    /// Starts true, which blocks the gate branch until the car branch clears it; the gate branch
    /// sets it back to true.
    /// </summary>
    static bool nonruncondition2=true;

    void Awake()
    {

       // timeScale is global and survives scene loads, so this undoes the zero left by pause,
       // level lose or level complete in newEnvironment_canvas.
       Time.timeScale = 1;

        // Taken only when all three trigger flags are false, as on first entry to level 7; it also
        // clears norunConditon so a later car entry can run the car branch again.
        if (level_Manager.levelno == 7 && !beachCollider_script.playerEnable_condition && !car_playerTrigger.carEnable_condition && !carGate_trigger.carReached_gate)  //  level 7 first ship scene
        {
            print("firstcond  ");
            norunConditon = false;

            // Health is not tracked while the player is in the ship, so a zero health value cannot
            // open the lose panel here.
            newEnvironment_canvas.calculate_playerHealth = false;
            ship.SetActive(true);
            shipCameraRig.SetActive(true);
            player.SetActive(false);
            cf2.SetActive(false);
            Image1.SetActive(false);
            image2.SetActive(false);

            minimap_ship.SetActive(true);
            minimap_car.SetActive(false);
            minimap_player.SetActive(false);
            ship_minimapIcon.SetActive(true);
            car_minimapIcon.SetActive(false);
            towerButton1_minimapIcon.SetActive(false);
            towerButton2_minimapIcon.SetActive(false);
            mainBuilding_minimapIcon.SetActive(false);

            level7_enemy1.SetActive(false);
            level7_enemy2.SetActive(false);
            level8_enemy.SetActive(false);
            level9_enemy.SetActive(false);

            level7_objectiveText.SetActive(true);


        }

        // Set by beachCollider_script after the ship reaches the beach; car_playerTrigger and
        // carGate_trigger clear the flag, so this branch does not repeat once the car is entered.
        if (level_Manager.levelno == 7 && beachCollider_script.playerEnable_condition)   // level 7 player first enter scene 
        {
            print("second cnd");

            newEnvironment_canvas.calculate_playerHealth = true;

            player.SetActive(true);
            ship2.SetActive(true);
            cf2.SetActive(true);
            image2.SetActive(true);
            Image1.SetActive(true);
            mobileButton.SetActive(false);
            colliderBoundry.SetActive(false);

            minimap_ship.SetActive(false);
            minimap_car.SetActive(false);
            minimap_player.SetActive(true);
            ship_minimapIcon.SetActive(false);
            car_minimapIcon.SetActive(true);
            towerButton1_minimapIcon.SetActive(false);
            towerButton2_minimapIcon.SetActive(false);
            mainBuilding_minimapIcon.SetActive(false);

            level7_enemy1.SetActive(true);
            level7_enemy2.SetActive(false);
            level8_enemy.SetActive(false);
            level9_enemy.SetActive(false);

            level7_objectiveText.SetActive(true);
        }

        // Follows car_playerTrigger. The player, ship and ship camera rig are destroyed rather
        // than hidden, and nonruncondition2 is cleared so the later gate load can run the last
        // branch. Example: after the beach comes the car trigger, which leaves carEnable true and
        // playerEnable false, so only this branch runs.
        if (level_Manager.levelno == 7 && car_playerTrigger.carEnable_condition && !norunConditon) //level 7 player enter car
        {
            print("111");

            newEnvironment_canvas.calculate_playerHealth = false;
            carDummy.SetActive(false);
            ship.SetActive(false);
            car.SetActive(true);
            Image1.SetActive(false);
            image2.SetActive(false);
            Destroy(player);
            carCameraRig.SetActive(true);
            norunConditon = true;
            nonruncondition2 = false;
            Destroy(ship);
            Destroy(shipCameraRig);

            minimap_ship.SetActive(false);
            minimap_car.SetActive(true);
            minimap_player.SetActive(false);
            ship_minimapIcon.SetActive(false);
            car_minimapIcon.SetActive(false);
            towerButton1_minimapIcon.SetActive(true);
            towerButton2_minimapIcon.SetActive(false);
            mainBuilding_minimapIcon.SetActive(false);

            level7_enemy1.SetActive(false);
            level7_enemy2.SetActive(false);
            level8_enemy.SetActive(false);
            level9_enemy.SetActive(false);


            level7_objectiveText.SetActive(true);
        }


        // After carGate_trigger, carEnable_condition is false, so the car branch is skipped and
        // this branch runs only if the car branch ran on an earlier load. It moves the player to
        // playerGate_transform, removes the car and its camera and enables level7_enemy2.
        if (level_Manager.levelno == 7 && carGate_trigger.carReached_gate && !nonruncondition2) //level 7 end scene second beach
        {
           print("lastcnd");
            
            newEnvironment_canvas.calculate_playerHealth = true;
            ship.SetActive(false);

            // The position is set before activation, so the player appears at the gate marker.
            player.transform.position = playerGate_transform.position;
            player.SetActive(true);
            Image1.SetActive(true);
            image2.SetActive(true);
            mobileButton.SetActive(false);
            carDummy2.SetActive(true);
            cf2.SetActive(true);
            nonruncondition2 = true;
            Destroy(car);
            Destroy(carCameraRig);

            
            minimap_ship.SetActive(false);
            minimap_car.SetActive(false);
            minimap_player.SetActive(true);
            ship_minimapIcon.SetActive(false);
            car_minimapIcon.SetActive(false);
            towerButton1_minimapIcon.SetActive(true);
            towerButton2_minimapIcon.SetActive(false);
            mainBuilding_minimapIcon.SetActive(false);

            level7_enemy1.SetActive(false);
            level7_enemy2.SetActive(true);
            level8_enemy.SetActive(false);
            level9_enemy.SetActive(false);

            level7_objectiveText.SetActive(true);
        }

        // Levels 8 and 9 ignore the level 7 flags and start on foot at their own spawn transform,
        // with the level 8 gate replaced by its dummy.
        if (level_Manager.levelno == 8)  //level 8 starting scene
        {
            print(" level 8");
        
            newEnvironment_canvas.calculate_playerHealth = true;

            player.SetActive(true);
            player.transform.position = player_level8_transform.position;
            gate_level8.SetActive(false);
            gate_level8_dummy.SetActive(true);
            shipCameraRig.SetActive(false);
            cf2.SetActive(true);
            image2.SetActive(true);
            Image1.SetActive(true);
            mobileButton.SetActive(false);
            colliderBoundry.SetActive(false);

            minimap_ship.SetActive(false);
            minimap_car.SetActive(false);
            minimap_player.SetActive(true);
            ship_minimapIcon.SetActive(false);
            towerButton1_minimapIcon.SetActive(false);
            towerButton2_minimapIcon.SetActive(true);
            mainBuilding_minimapIcon.SetActive(false);

            level7_enemy1.SetActive(false);
            level7_enemy2.SetActive(false);
            level8_enemy.SetActive(true);
            level9_enemy.SetActive(false);

            level8_objectiveText.SetActive(true);
            carDummy.SetActive(false);
        }

        // Hides both level 9 gates in favour of the dummy and shows the main building icon as the
        // minimap target.
        if (level_Manager.levelno == 9)    //level 9
        {
            newEnvironment_canvas.calculate_playerHealth = true;
            print(" level 9");

            player.SetActive(true);
            player.transform.position = player_leve9_transform.position;
            gat_level9.SetActive(false);
            gate2_level9.SetActive(false);
            gatedummy_level9.SetActive(true);
            shipCameraRig.SetActive(false);
            cf2.SetActive(true);
            image2.SetActive(true);
            Image1.SetActive(true);
            mobileButton.SetActive(false);
            colliderBoundry.SetActive(false);

            minimap_ship.SetActive(false);
            minimap_car.SetActive(false);
            minimap_player.SetActive(true);
            ship_minimapIcon.SetActive(false);
            towerButton1_minimapIcon.SetActive(false);
            towerButton2_minimapIcon.SetActive(false);
            mainBuilding_minimapIcon.SetActive(true);

            level7_enemy1.SetActive(false);
            level7_enemy2.SetActive(false);
            level8_enemy.SetActive(false);
            level9_enemy.SetActive(true);

            level9_objectiveText.SetActive(true);



        }
    }

    /// <summary>
    /// Clears the on-foot flag so the next level 7 load does not start in the beach branch.
    /// </summary>
    void resetValues() {
        beachCollider_script.playerEnable_condition = false;
    }

	
	// Update is called once per frame
	void Update () {
		
	}
}
