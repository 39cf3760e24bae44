/*
 * Runs the player: input from Move is stored, filtered in Update and applied as velocity in
 * FixedUpdate, while Jump, Flip and the colour methods Red, Blue and White change speed, jump
 * power and mass. The current colour lives in the PlayerPrefs string "Color", which Start resets
 * to White. When the int "Wert" is 1, movement, jumping, flipping and colour changes are blocked.
 * Trigger contacts collect pickups by object name, and Save stores the counts per level.
 */
using UnityEngine;

public class CharacterController1 : MonoBehaviour {

    private Rigidbody2D rb2d;           //Ссылка на компонент Rigidbody2D
    private Animator anim;
    private bool DirectionInput;

    private bool grounded;
    /// <summary>
    /// Set each physics step from the overlap at Right against whatIsRight; while it is true,
    /// Update zeroes an input of 1 or -1, so the player stops.
    /// </summary>
    private bool right;
    /// <summary>
    /// Last axis passed to Move. Update copies it into directionInput only when right is false and
    /// Wert is 0.
    /// </summary>
    public int InputAxis0;
    public int directionInput;

    public float playerSpeed = 15f;
    /// <summary>
    /// Jump divides this by 50 to get the upward speed, and it overwrites the value from the stored
    /// Color before using it.
    /// </summary>
    public float jumpPower = 850f;
    public bool facingRight = true;

    public Transform groundCheck;
    public Transform Right;
    public LayerMask whatIsGround;
    public LayerMask whatIsRight;
    public float groundRadius = 0.2f;

    /// <summary>
    /// Pickup counts. Red and Blue spend RedTable and BlueTable, and Save writes all four under
    /// keys suffixed with the level index.
    /// </summary>
    public int RedTable;
    public int BlueTable;
    public int key;
    public int Lastik;
    public int Season;

    public bool dead;
    public bool WklWert;

    public GameObject DeadMenu;


    void Start () {
        rb2d = GetComponent<Rigidbody2D>(); //Получаем ссылку на компонент
        anim = GetComponent<Animator>();
        // PointStart finds the player by this exact name.
        gameObject.name = "player";
        gameObject.GetComponent<Renderer>().material.color = new Color(0.01f, 0.03f, 0.3f, 1f);
        // Each scene load starts unblocked and white, and Jump and the colour methods read these
        // values back.
        PlayerPrefs.SetInt("Wert", 0);
        PlayerPrefs.SetString("Color", "White");
    }




    void Update(){
        // The order matters: a block or side contact zeroes the input first, and the stored axis
        // is reapplied only when neither holds.
        if (PlayerPrefs.GetInt("Wert") == 1)
        {
            directionInput = 0;
        }
        if (right && directionInput == 1)
        {
            directionInput = 0;
        }
        if (right && directionInput == -1)
        {
            directionInput = 0;
        }
        if (!right && PlayerPrefs.GetInt("Wert") == 0)
        {
            directionInput = InputAxis0;
        }
        // A revive puts the player back on the checkpoint that was taken, with the counts Save stored there.
        if (PlayerPrefs.GetInt("LoadChecPoint" + Application.loadedLevel) == 1)
        {
            transform.position = new Vector3(PlayerPrefs.GetFloat("ChecPointX"), PlayerPrefs.GetFloat("ChecPointY"), PlayerPrefs.GetFloat("ChecPointZ"));
            // The counters are restored only if a key count was saved for this level. This block
            // runs every frame while the flag stays 1, so the position is rewritten each frame.
            if (PlayerPrefs.HasKey("PlayerNumberKey" + Application.loadedLevel))
            {
                BlueTable = PlayerPrefs.GetInt("PlayerNumberBlueTable" + Application.loadedLevel);
                RedTable = PlayerPrefs.GetInt("PlayerNumberRedTable" + Application.loadedLevel);
                key = PlayerPrefs.GetInt("PlayerNumberKey" + Application.loadedLevel);
                Lastik = PlayerPrefs.GetInt("PlayerNumberLastik" + Application.loadedLevel);
            }
        }
    }


    /// <summary>
    /// Horizontal speed is playerSpeed times directionInput, for example 25 * -1 = -25 when blue
    /// and moving left. Vertical speed is kept so jumps and falls carry on.
    /// </summary>
    void FixedUpdate(){
        
        //Движение по горизонтали
        rb2d.velocity = new Vector2(playerSpeed * directionInput, rb2d.velocity.y);

        //Прикасаемся ли мы к земле?
        grounded = Physics2D.OverlapCircle(groundCheck.position, groundRadius / 2, whatIsGround);
        // The ground probe uses half of groundRadius (0.1 at the default 0.2), and the side probe
        // uses the full radius. Update sees the result on its next frame.
        right = Physics2D.OverlapCircle(Right.position, groundRadius, whatIsRight);
        //Если мы в воздухе, то запускем аниммацию прыжка
        anim.SetBool("Jump", !grounded);
        //Выбираем бег или стояние
        anim.SetInteger("Speed", Mathf.Abs(directionInput));
    }

    
    /// <summary>
    /// Flips the sprite when the sign of the input is against facingRight, then stores the axis. An
    /// input of 0 stops the player without a flip.
    /// </summary>
    public void Move(int InputAxis)
    {
        if (PlayerPrefs.GetInt("Wert") != 1)
        {
            //Поворачиваем персонажа влево,если нужно
            if (InputAxis < 0 && facingRight) { Flip(); }
            //Поворачиваем персонажа вправо,если нужно
            if (InputAxis > 0 && !facingRight) { Flip(); }

            InputAxis0 = InputAxis;
        }
    }

    //Метод для обработки прыжка
    public void Jump(bool isJump){
        if (PlayerPrefs.GetInt("Wert") != 1)
        {
            isJump = groundCheck;
            // Jumps only from the ground. The colour picks the power: Blue gives 1300 / 50 = 26
            // upward, and Red or White give 950 / 50 = 19.
            if (grounded)
            {
                if (PlayerPrefs.GetString("Color") == "Red")
                {
                    jumpPower = 950f;
                }
                if (PlayerPrefs.GetString("Color") == "Blue")
                {
                    jumpPower = 1300f;
                }
                if (PlayerPrefs.GetString("Color") == "White")
                {
                    jumpPower = 950f;
                }
                rb2d.velocity = new Vector2(rb2d.velocity.x, jumpPower / 50);//Придаём ускорение
            }
        }
    }


    //Метод для переворота
    void Flip(){
        if (PlayerPrefs.GetInt("Wert") != 1)
        { 
            facingRight = !facingRight;         //Меняем поворот на противоположный
            Vector3 scale = transform.localScale;//Создаём запись нового масштаба,сохраняя центр
            scale.x *= -1;                       //Меняем направление на противоположное
            transform.localScale = scale;       //Применяем в трансформации поворот
        }
    }

    /// <summary>
    /// Spends one red table to turn red with speed 15 and mass 5. Nothing happens, and nothing is
    /// spent, if no tables are left, the player is already red or Wert is 1.
    /// </summary>
    public void Red(bool b)
    {
        if(RedTable>0 && PlayerPrefs.GetString("Color") != "Red" && PlayerPrefs.GetInt("Wert") != 1){
            gameObject.GetComponent<Renderer>().material.color = Color.red;
            PlayerPrefs.SetString("Color", "Red");
            playerSpeed = 15f;
            gameObject.GetComponent<Rigidbody2D>().mass = 5f;
            RedTable--;
        }
    }

    /// <summary>
    /// Spends one blue table for speed 25 and mass 0.45, under the same conditions as Red.
    /// </summary>
    public void Blue(bool b)
    {
        if (BlueTable > 0 &&  PlayerPrefs.GetString("Color") != "Blue" && PlayerPrefs.GetInt("Wert") != 1){
            gameObject.GetComponent<Renderer>().material.color = Color.blue;
            PlayerPrefs.SetString("Color", "Blue");
            playerSpeed = 25f;
            gameObject.GetComponent<Rigidbody2D>().mass = 0.45f;
            BlueTable--;
        }
    }

    /// <summary>
    /// Switching back to white costs no table and restores speed 15 and mass 0.9.
    /// </summary>
    public void White(bool b)
    {
        if (PlayerPrefs.GetString("Color") != "White" && PlayerPrefs.GetInt("Wert") != 1){
            gameObject.GetComponent<Renderer>().material.color = Color.white;
            PlayerPrefs.SetString("Color", "White");
            playerSpeed = 15f;
            gameObject.GetComponent<Rigidbody2D>().mass = 0.9f;
        }
    }



    void OnTriggerEnter2D(Collider2D col)
    {
        // Pickups match by exact object name, so each one is destroyed and counted once.
        if (col.gameObject.name == "RedTable"){ 
            Destroy(col.gameObject);
            RedTable++;
        }
        if (col.gameObject.name == "key")
        {
            Destroy(col.gameObject);
            key++;
        }
        if (col.gameObject.name == "BlueTable"){
            Destroy(col.gameObject);
            BlueTable++;
        }
        // Bleach forces white without spending a table. Jump later resets its jumpPower of 900 to
        // 950.
        if (col.gameObject.name == "Bleach")
        {
            gameObject.GetComponent<Renderer>().material.color = Color.white;
            PlayerPrefs.SetString("Color", "White");
            jumpPower = 900f;
            playerSpeed = 15f;
            gameObject.GetComponent<Rigidbody2D>().mass = 0.9f;
        }
        // WklWert is true only while the player is inside the Wert trigger, because
        // OnTriggerExit2D clears it.
        if (col.gameObject.name == "Wert")
        {
            WklWert = true;
        }
    }

    void OnTriggerExit2D(Collider2D col){
        if (col.gameObject.name == "Wert")
        {
            WklWert = false;
        }
    }

    void OnCollisionEnter2D(Collision2D col)
    {
        // Nothing in this class resets dead once it is set.
        if (col.gameObject.name == "EndGame"){
            dead = true;
        }
    }
}
