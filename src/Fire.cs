/*
 * Handles a networked player's shooting. Number keys or joystick buttons pick one of four bullet
 * prefabs, and the shown icon and remaining count are updated from coin_manager. Outside the Lobby
 * scene, the owning client fires when the mouse button is held or the 3-Horizontal axis is
 * positive, once the fireRate cooldown has passed. Slots 2–4 each spend one stored unit and save,
 * while slot 1 is unlimited. A shot plays a kick animation here and on other clients, waits
 * bullet_time, spawns the bullet across the network, and destroys it after destroy_bullet seconds.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class Fire : Photon.MonoBehaviour
{
    [Tooltip("Устанавливается в перках через покупку")]
    public float fireRate = 2f;
    [SerializeField]
    public GameObject bullet;
    [SerializeField]
    public GameObject bullet1;
    public Image bullet1_sprite;
    [SerializeField]
    public GameObject bullet2;
    public Image bullet2_sprite;
    [SerializeField]
    public GameObject bullet3;
    public Image bullet3_sprite;
    [SerializeField]
    public GameObject bullet4;
    public Image bullet4_sprite;
    public GameObject spawn;

    /// <summary>
    /// Earliest Time.time at which the next shot is allowed; it starts at 0, so the first click can
    /// fire at once.
    /// </summary>
    private float nextFire;

    public GameObject camera;
    public Vector3 campos;
    public Vector3 camrot;
    /// <summary>
    /// Cached in Start; firing is skipped while it equals Lobby.
    /// </summary>
    private string scene;
    public float destroy_bullet = 5f;
    public Image active_bullet;
    public Coins_Manager coin_manager;
    public Text active_quantity;
    public float bullet_time = 1f;
    public float conner_fire = 10f;
    /// <summary>
    /// Active slot: it picks which count is checked and spent, while bullet picks the prefab
    /// spawned, and the key handlers set both together.
    /// </summary>
    public int ii = 1;

    public void _Choose_Bullet(GameObject bull)
    {
        bullet = bull;
    }

    public void _Sprite(Image sprite)
    {
        active_bullet.sprite = sprite.sprite;
    }

    /// <summary>
    /// Records the active slot and writes its count to active_quantity; slot 1 always shows 99, and
    /// a value outside 1–4 is stored in ii but leaves the text unchanged.
    /// </summary>
    public void _Active(int i)
    {
        ii = i;

        if (ii == 1)
        {
            active_quantity.text = "" + 99;
        }
        if (ii == 2)
        {
            active_quantity.text = ""+ coin_manager.bullet2_quantity;
        }
        if (ii == 3)
        {
            active_quantity.text = ""+ coin_manager.bullet3_quantity;
        }
        if (ii == 4)
        {
            active_quantity.text = ""+ coin_manager.bullet4_quantity;
        }
    }

    void Start()
    {
        bullet = bullet1;
        active_bullet.sprite = bullet1_sprite.sprite;
        scene = UnityEngine.SceneManagement.SceneManager.GetActiveScene().name;
        // Counts are loaded here so they are read before any shot spends them.
        coin_manager.Load_Coins();
        ii = 1;
    }

    /// <summary>
    /// Falls back to the unlimited slot 1 when a paid slot is found empty at fire time.
    /// </summary>
    public void Zero_Bullet()
    {
        bullet = bullet1;
        active_bullet.sprite = bullet1_sprite.sprite;
        _Active(1);
    }

    public void Update()
    {
        
        // All four checks run every frame, so if several keys go down in one frame, the slot
        // checked last wins.
        if (Input.GetKeyDown(KeyCode.Alpha1))
        {
            bullet = bullet1;
            active_bullet.sprite = bullet1_sprite.sprite;
            _Active(1);
        }
        // Joystick buttons 2, 3 and 1 map to slots 2, 3 and 4; slot 1 has a keyboard key only.
        if (Input.GetKeyDown(KeyCode.Alpha2)|| Input.GetKeyDown(KeyCode.JoystickButton2))
        {
            bullet = bullet2;
            active_bullet.sprite = bullet2_sprite.sprite;
            _Active(2);
        }
        if (Input.GetKeyDown(KeyCode.Alpha3) || Input.GetKeyDown(KeyCode.JoystickButton3))
        {
            bullet = bullet3;
            active_bullet.sprite = bullet3_sprite.sprite;
            _Active(3);
        }
        if (Input.GetKeyDown(KeyCode.Alpha4) || Input.GetKeyDown(KeyCode.JoystickButton1))
        {
            bullet = bullet4;
            active_bullet.sprite = bullet4_sprite.sprite;
            _Active(4);
        }

        if (scene != "Lobby")
        {
            // Only the owning client reads fire input; remote copies just replay animations
            // through Kick_Rpc.
            if (photonView.isMine)
            {
                float scroll = Input.GetAxis("3-Horizontal");
                // Both inputs share one cooldown: with fireRate 2 and a shot at Time.time 10,
                // nextFire becomes 12 and nothing fires again until after 12.
                if ((Input.GetMouseButton(0) && Time.time > nextFire)|| (scroll > 0f && Time.time > nextFire))
                {
                    // The cooldown is consumed even when the chosen slot is empty and only
                    // switches back to slot 1.
                    nextFire = Time.time + fireRate;

                    if (ii == 1)
                    {
                        _Active(1);
                        Prepare();
                    }
                    if (ii == 2)
                    {
                        // One unit is spent and saved before the shot is launched; at zero nothing
                        // fires and the slot reverts to 1, while a negative count meets neither
                        // branch.
                        if (coin_manager.bullet2_quantity > 0)
                        {
                            coin_manager.bullet2_quantity--;
                            coin_manager.Save_Coins();
                            _Active(2);
                            Prepare();
                        }
                        else if(coin_manager.bullet2_quantity ==0)
                        {
                            Zero_Bullet();
                        }
                    }
                    if (ii == 3)
                    {
                        if (coin_manager.bullet3_quantity > 0)
                        {
                            coin_manager.bullet3_quantity--;
                            coin_manager.Save_Coins();
                            _Active(3);
                            Prepare();
                        }
                        else if (coin_manager.bullet3_quantity == 0)
                        {
                            Zero_Bullet();
                        }
                    }
                    if (ii == 4)
                    {
                        if (coin_manager.bullet4_quantity > 0)
                        {
                            coin_manager.bullet4_quantity--;
                            coin_manager.Save_Coins();
                            _Active(4);
                            Prepare();
                        }
                        else if (coin_manager.bullet4_quantity == 0)
                        {
                            Zero_Bullet();
                        }
                    }
                }
            }

        }

    }

    /// <summary>
    /// Picks the ground or air kick trigger from PlayerControl.fly, plays it here, sends the same
    /// trigger name to other clients, then starts the delayed spawn.
    /// </summary>
    private void Prepare()
    {
        if (!GetComponent<PlayerControl>().fly)
        {
            GetComponent<Animator>().SetTrigger("Kick");
            photonView.RPC("Kick_Rpc", PhotonTargets.Others, "Kick");
        }
        if (GetComponent<PlayerControl>().fly)
        {
            GetComponent<Animator>().SetTrigger("Fly_Kick");
            photonView.RPC("Kick_Rpc", PhotonTargets.Others, "Fly_Kick");
        }
       
        StartCoroutine(Wait_Bullet_Time());
    }

    /// <summary>
    /// After bullet_time seconds, reads spawn's position and the camera's Euler angles as they are
    /// then, not at click time; on the ground the player is also turned to the camera's rotation.
    /// </summary>
    IEnumerator Wait_Bullet_Time()
    {
        yield return new WaitForSeconds(bullet_time);
        campos = spawn.transform.position;
        camrot = new Vector3(camera.transform.eulerAngles.x, camera.transform.eulerAngles.y, camera.transform.eulerAngles.z);
        if (!GetComponent<PlayerControl>().fly)
        {
            transform.rotation = camera.transform.rotation;
        }
        _Fire(campos, camrot);
    }

    /// <summary>
    /// Spawns whatever prefab bullet holds when the delay ends, so a switch during bullet_time
    /// changes the shot. It marks the first child's for_bullet with player and this coin_manager,
    /// then schedules network destruction.
    /// </summary>
    public void _Fire(Vector3 campos, Vector3 camrot)
    {
        GameObject GO = PhotonNetwork.Instantiate(bullet.name, campos, Quaternion.Euler(camrot), 0);
        GO.transform.GetChild(0).GetComponent<for_bullet>().player = true;
        GO.transform.GetChild(0).GetComponent<for_bullet>().coins_mmanager = coin_manager;
        StartCoroutine(_Destroy(GO));
    }

    /// <summary>
    /// Applies the same first-child setup as _Fire to an existing object, without spawning it or
    /// scheduling its destruction.
    /// </summary>
    public void Rpc_Fire(GameObject o)
    {
        o.transform.GetChild(0).GetComponent<for_bullet>().player = true;
        o.transform.GetChild(0).GetComponent<for_bullet>().coins_mmanager = coin_manager;
    }

    IEnumerator _Destroy(GameObject go)
    {
        yield return new WaitForSeconds(destroy_bullet);
        PhotonNetwork.Destroy(go);
    }

    [PunRPC]
    void Kick_Rpc(string s)
    {
        GetComponent<Animator>().SetTrigger(s);
    }
}
