/*
 * Drives one unit on a lane battlefield: in battle scenes it runs a per-frame state machine (move,
 * attack, skill, wait, dead); in the Home scene it makes the unit wander; in the Event scene or as
 * a tutorial instance it removes itself. Any method can ask for a state change by setting
 * nextStep, and the next battle Update plays that state's animation and side effects once before
 * copying it into nowStep. Two coroutines run beside Update: CheckCollider pulses the attack
 * trigger to find foes, and StateCheck ticks poison and ends buffs and statuses. Damage, healing,
 * buffs and statuses arrive through public methods called by other units and shots. Bases and
 * attack bases share the class but take fixed stats, and a base changes sides instead of dying.
 */
using System.Collections;
using UnityEngine;

public class CharacterControoler : MonoBehaviour {

	public GameObject skillObj;

	public GameObject shotObj;

	public GameObject HitCollider;

	public GameObject AttackCollider;

	public GameObject skillCollider;

	/// <summary>
	/// Active state of the battle state machine; Update only switches it by copying in a pending
	/// nextStep.
	/// </summary>
	private MODE nowStep = MODE.MOVE;

	/// <summary>
	/// Pending state change. MODE.NONE means nothing is pending; the field's default value is MOVE
	/// (enum value 0), so the first battle frame processes a MOVE transition and plays Walk or
	/// Idle.
	/// </summary>
	private MODE nextStep;

	/// <summary>
	/// Unit being attacked, as opposed to moveTarget, which is the unit being walked toward. An
	/// alive target keeps the ATTACK state going.
	/// </summary>
	private GameObject target;

	/// <summary>
	/// Seconds built up toward the next normal attack; compared each ATTACK frame against AtkSpeed
	/// after any buff or debuff.
	/// </summary>
	private float attackAddTime;

	/// <summary>
	/// Horizontal facing as +1 or -1. It multiplies the forward step and, at Home, the wander step.
	/// </summary>
	private int side = 1;

	public int unitID;

	public int HP;

	public int MaxHP;

	public int Atk;

	public int Def;

	public float AtkSpeed;

	/// <summary>
	/// Loaded from unit parameter 5. In this class it only sizes the gold particle burst on death
	/// (3 + value/100) and is set to 10 for bases.
	/// </summary>
	private int unitChageTime;

	private float skillChargeTime;

	/// <summary>
	/// Percent chance (0–99 roll) that a charged skill actually fires; see CheckSkillDo.
	/// </summary>
	private int skillPar;

	private int skillID;

	public float moveSpeed;

	public bool deadFlg;

	public bool playerFlg;

	public int unitType;

	private int shotID;

	/// <summary>
	/// HP value the health bar currently shows. It trails HP and is moved toward it a step each
	/// frame by LifeBarMove.
	/// </summary>
	private int tmpHp;

	public bool bossFlg;

	/// <summary>
	/// Local rest position of shakeObj, stored when a hit starts a shake and put back when the
	/// shake ends.
	/// </summary>
	private Vector3 defoltPos = Vector3.zero;

	private GameObject shakeObj;

	private STATS nowStats;

	public GameObject HPpanel;

	public GameObject[] panel;

	public GameObject HPBar;

	public GameObject numberText;

	public GameObject SpornEff;

	public GameObject skillText;

	public GameObject hitEff;

	public GameObject buffEff;

	public GameObject debuffEff;

	public GameObject torejarBox;

	public GameObject goldEff;

	public GameObject objBreakEff;

	public UISlider bossHPBar;

	/// <summary>
	/// Period of the StateCheck coroutine in seconds, also the amount each tick adds to the poison
	/// timer.
	/// </summary>
	private float stateUpDateTime = 0.1f;

	public bool baseFlg;

	public int baseIndex;

	public bool attackBaseFlg;

	/// <summary>
	/// X coordinate the unit is wandering toward in the Home scene.
	/// </summary>
	private float homeMovePos;

	/// <summary>
	/// Delay between starting the Attack or Skill animation and the invoked DoAttack or DoSkill, so
	/// the effect lands mid-swing. It is 0.4 s, or 0.7 s for unitID 42 and up.
	/// </summary>
	private float attackDurayTime = 0.4f;

	/// <summary>
	/// Extra combo hits still owed. While above zero, each DoAttack uses one up and sets
	/// comboAttackFlg so the next attack fires without waiting.
	/// </summary>
	public int attackCount;

	public bool comboAttackFlg;

	public bool tyutorealInstanceFlg;

	/// <summary>
	/// Set when a non-walker unit leaves its spawn to chase a foe, so it walks back to instancePos
	/// after the foe is gone.
	/// </summary>
	private bool retrunFlg;

	/// <summary>
	/// Spawn position, the point a returning unit walks back to.
	/// </summary>
	private Vector3 instancePos;

	private float waitTime;

	private float waitAddTime;

	/// <summary>
	/// Set by OnTriggerEnter during a CheckCollider pulse. If it stays false while a target is
	/// held, that target is dropped as out of reach.
	/// </summary>
	private bool HitFlg;

	/// <summary>
	/// Foe the unit is walking toward. Once within attack distance it becomes target and the state
	/// turns to ATTACK.
	/// </summary>
	private GameObject moveTarget;

	/// <summary>
	/// Unit found by the skill probe collider, used as the homing target of a spawned skill
	/// projectile.
	/// </summary>
	private GameObject skillTarget;

	/// <summary>
	/// Base materials, index 0 for the player side and 1 for the enemy side, swapped when a base
	/// changes owner.
	/// </summary>
	public Material[] cassleMaterial;

	public BattleControoler battleControoler;

	private bool breakFgl;

	public GameObject healEff;

	/// <summary>
	/// Icons from the HP bar HUD. The last entry shows the status ailment; the entries before it
	/// map by index to the four buff slots.
	/// </summary>
	private UISprite[] statsIcon;

	/// <summary>
	/// Time.time at which the current status ailment ends; 0 when none is running.
	/// </summary>
	private double statsChangeTime;

	private bool ShakeFlg;

	private float shakeTime;

	private float angel;

	/// <summary>
	/// X range for wander spots in the Home scene, used both for the starting point and for each
	/// new destination.
	/// </summary>
	private float[] homePosX = new float[]
	{
		-6f,
		6f
	};

	/// <summary>
	/// Z range for the starting depth in the Home scene.
	/// </summary>
	private float[] homePosy = new float[]
	{
		17f,
		21f
	};

	/// <summary>
	/// While true, OnTriggerEnter reads contacts as skill target searches instead of attack range
	/// checks.
	/// </summary>
	private bool skillCheckFlg;

	private GameObject instanceSkillCollider;

	/// <summary>
	/// Initialized to -1; no code in this class reads or changes it.
	/// </summary>
	public int homeGetGoldNum = -1;

	public int homeGetItem = -1;

	/// <summary>
	/// Reach for walking units (unitType 0), measured from AttackCollider to moveTarget. It becomes
	/// 2 for unitID 42 and up.
	/// </summary>
	private float attackerAttackDistance = 1f;

	/// <summary>
	/// Reach for other unit types, measured from the unit's own position.
	/// </summary>
	private float defenderAttackDistance = 1f;

	/// <summary>
	/// Pause between CheckCollider pulses, on top of the 0.05 s the trigger stays on.
	/// </summary>
	private float checkColliderTime = 0.3f;

	/// <summary>
	/// Poison damage per tick, as a percent of MaxHP.
	/// </summary>
	private float poisonKouka = 5f;

	private float poisonAddTime;

	/// <summary>
	/// Buff amounts by slot: 0 attack percent, 1 defence percent, 2 move speed, 3 attack interval.
	/// DownParam holds the matching debuffs as negative numbers, and the two are added wherever a
	/// stat is read.
	/// </summary>
	private float[] UpParam = new float[4];

	private float[] DownParam = new float[4];

	/// <summary>
	/// Time.time at which each buff slot ends; 0 means not running. DownParamTime does the same for
	/// debuffs.
	/// </summary>
	private double[] UpParamTime = new double[4];

	private double[] DownParamTime = new double[4];

	/// <summary>
	/// True while a Home unit is idle and waiting for SwichMove; it stops HomeAction from walking.
	/// </summary>
	private bool checkHomeMoveFlg;

	// Use this for initialization
	private void Start()
	{
        // Event scene units and tutorial copies lose the attack trigger and this component, so
        // they stay as inert models.
        if (Application.loadedLevelName == "Event" || this.tyutorealInstanceFlg)
        {
            Destroy(this.AttackCollider);
            Destroy(this);
            return;
        }

        // Home scene: the unit wanders instead of fighting. Speed here is per frame, since
        // HomeAction does not scale by deltaTime.
        if (Application.loadedLevelName == "Home")
        {
            this.moveSpeed = Random.Range(0.005f, 0.01f);
            base.GetComponent<Animator>().PlayInFixedTime("Walk");
            Destroy(this.AttackCollider);
            // The hit collider is widened five times along x; the attack collider was destroyed
            // just above.
            this.HitCollider.transform.localScale = new Vector3(this.HitCollider.transform.localScale.x * 5f, this.HitCollider.transform.localScale.y, this.HitCollider.transform.localScale.z);
            this.homeMovePos = Random.Range(this.homePosX[0], this.homePosX[1]);
            float x = Random.Range(this.homePosX[0], this.homePosX[1]);
            float z = Random.Range(this.homePosy[0], this.homePosy[1]);
            base.transform.position = new Vector3(x, base.transform.position.y, z);
            // Face the first destination. Negative x scale means facing right, matching side = 1.
            if (base.transform.position.x <= this.homeMovePos)
            {
                this.side = 1;
                base.transform.localScale = new Vector3(-1f, 1f, 1f);
            }
            else
            {
                this.side = -1;
                base.transform.localScale = new Vector3(1f, 1f, 1f);
            }
            base.gameObject.transform.rotation = Quaternion.Euler(-17f, 0f, 0f);
            // Enlarges whichever facing was just set by 1.25; SwichMove later writes ±1.25
            // directly to stay consistent with this.
            base.transform.localScale *= 1.25f;
            if (this.HPBar != null)
            {
                // Delayed by 0.1 s so SetDesp reads the position set above.
                base.Invoke("SetDesp", 0.1f);
            }
            return;
        }

        // The spawn point is kept so a chasing unit can walk back to it.
        this.instancePos = base.gameObject.transform.position;

        // Normal units shake only their skinned mesh child and start the two battle coroutines.
        // Bases shake the whole object and run neither, so they never find targets on their own.
        if (!this.baseFlg && !this.attackBaseFlg)
        {
            this.shakeObj = base.GetComponentInChildren<SkinnedMeshRenderer>().gameObject;

            Destroy(Instantiate(this.SpornEff, base.transform.position, base.transform.rotation), 1f);
            base.StartCoroutine("StateCheck");
            base.StartCoroutine("CheckCollider");
        }
        else
        {
            this.shakeObj = base.gameObject;

            // Bases build their own HP bar here, under HPpanel, and start it full. The inspector
            // HP becomes MaxHP.
            GameObject hpBar = Instantiate(this.HPBar);
            hpBar.GetComponent<UnitHUD>().target = base.transform;
            hpBar.transform.parent = this.HPpanel.transform;
            hpBar.transform.localScale = new Vector3(1f, 1f, 1f);
            this.HPBar = hpBar;
            this.HPBar.GetComponent<UISlider>().value = 1f;
            this.MaxHP = this.HP;
            this.tmpHp = this.MaxHP;
            float posZ = Random.Range(1.5f, 5f);
            base.transform.position = new Vector3(base.transform.position.x, base.transform.position.y, posZ);
            // Base attack power is taken from the unit table row 54 plus 1 percent: a table value
            // of 300 gives 300 + 3 = 303. The attack interval is fixed at 3.5 s, and no shot is
            // used.
            this.unitID = 54;
            this.Atk = UnitData.UnitDatas[this.unitID, 2] + (int)(UnitData.UnitDatas[this.unitID, 2] * 0.01f);
            this.AtkSpeed = 3.5f;
            this.shotID = -1;
            this.unitChageTime = 10;
        }
        // Tag and layer choose which side's triggers react to this unit. Player units are mirrored
        // on x, so both armies face each other.
        if (this.playerFlg)
        {
            base.gameObject.tag = "Player";
            this.HitCollider.tag = "Player";
            this.HitCollider.layer = LayerMask.NameToLayer("Player");
            if (!this.baseFlg && !this.attackBaseFlg)
            {
                base.transform.localScale = new Vector3(base.transform.localScale.x * -1f, base.transform.localScale.y, base.transform.localScale.z);
            }
        }
        else
        {
            base.gameObject.tag = "Enemy";
            this.HitCollider.tag = "Enemy";
            this.HitCollider.layer = LayerMask.NameToLayer("Enemy");
            if (!this.baseFlg && !this.attackBaseFlg)
            {
                // Enemy units keep their authored scale and walk toward negative x.
                base.transform.localScale = new Vector3(base.transform.localScale.x, base.transform.localScale.y, base.transform.localScale.z);
            }
            this.side = -1;
        }
    }

	/// <summary>
	/// Fills the stats from the player's saved level or from generated enemy data. Buffs, skills
	/// and movement all read these values later.
	/// </summary>
	private void GetUnitData()
	{
		int[] param = new int[8];
		if (this.playerFlg)
		{
			// The saved level for each unit is stored under "unitLevel" plus the unit ID; a
			// missing key reads as 0.
			int level = PlayerPrefs.GetInt("unitLevel" + this.unitID);
			param = GetState.GetUnitParam(false, -1, -1, level, true, this.unitID);
		}
		else
		{
			param = EnemyDataBuilder.BuildEnemyParam(this.unitID, 1, this.bossFlg);
		}
		this.HP = param[0];
		// Enemy bosses get twice the built HP.
		if (!this.playerFlg && this.bossFlg)
		{
			this.HP *= 2;
		}
		this.Atk = param[1];
		this.Def = param[2];
		// Parameter 3 becomes units per second: 100 gives 2. Parameter 4 becomes the attack
		// interval: 30 gives 30/10 × 0.7 = 2.1 s.
		this.moveSpeed = param[3] / 50f;
		this.AtkSpeed = param[4] / 10f * 0.7f;
		this.unitChageTime = param[5];
		this.skillID = UnitData.UnitDatas[this.unitID, 9];
		// The charge starts at 75 percent of the skill interval, truncated, so the first skill
		// comes sooner: an interval of 10 starts at 7, leaving 3 s.
		this.skillChargeTime = (int)(SkillData.SkillDatas[this.skillID, 3] * 0.75f);
		this.skillPar = param[7];
		this.MaxHP = this.HP;
        this.tmpHp = this.MaxHP;
		this.shotID = UnitData.UnitDatas[this.unitID, 7];
		// Unit IDs of 42 and up get double reach and a slower hit delay. WAIT also uses this
		// threshold.
		if (this.unitID >= 42)
		{
			this.attackerAttackDistance = 2f;
			this.defenderAttackDistance = 2f;
			this.attackDurayTime = 0.7f;
		}
	}

	/// <summary>
	/// Each frame in battle, either runs the current state or, when a change is pending, applies it
	/// once. The health bar easing and hit shake run in every scene step.
	/// </summary>
	private void Update()
	{
        if (Application.loadedLevelName == "Home")
        {
            this.HomeAction();
            return;
        }

        if (GlobalParam.nowStep == GlobalParam.STEP.BATTLE)
        {
            // No pending change: run the behaviour of the current state.
            if (this.nextStep == MODE.NONE)
            {
                switch (this.nowStep)
                {
                    case MODE.MOVE:
                        if (!this.deadFlg)
                        {
                            // A paralysed unit, and any base, skips movement and skill charging
                            // entirely.
                            if (this.nowStats != STATS.pararaize && !this.baseFlg && !this.attackBaseFlg)
                            {
                                if (this.unitType == 0)
                                {
                                    if (this.moveTarget != null)
                                    {
                                        // Walkers measure reach from their attack collider. Speed
                                        // adds the move buff and debuff directly; the debuff is
                                        // negative.
                                        float distance = Vector3.Distance(this.AttackCollider.transform.position, this.moveTarget.transform.position);
                                        if (distance < this.attackerAttackDistance)
                                        {
                                            this.target = this.moveTarget;
                                            this.nextStep = MODE.ATTACK;
                                        }
                                        else
                                        {
                                            base.gameObject.transform.position = Vector3.MoveTowards(base.gameObject.transform.position, this.moveTarget.transform.position, (this.moveSpeed + this.UpParam[2] + this.DownParam[2]) * Time.deltaTime);
                                        }
                                    }
                                    else if (this.playerFlg)
                                    {
                                        if (base.gameObject.transform.position.x > GlobalParam.EnemyEndPosX)
                                        {
                                            base.gameObject.transform.position = Vector3.MoveTowards(base.gameObject.transform.position, GlobalParam.EnemyBossPos, (this.moveSpeed + this.UpParam[2] + this.DownParam[2]) * Time.deltaTime);
                                        }
                                        else
                                        {
                                            base.gameObject.transform.Translate((this.moveSpeed + this.UpParam[2] + this.DownParam[2]) * Time.deltaTime * this.side, 0f, 0f);
                                        }
                                    }
                                    else if (base.gameObject.transform.position.x < GlobalParam.PlayerEndPosX)
                                    {
                                        base.gameObject.transform.position = Vector3.MoveTowards(base.gameObject.transform.position, GlobalParam.PlayerBossPos, (this.moveSpeed + this.UpParam[2] + this.DownParam[2]) * Time.deltaTime);
                                    }
                                    else
                                    {
                                        base.gameObject.transform.Translate((this.moveSpeed + this.UpParam[2] + this.DownParam[2]) * Time.deltaTime * this.side, 0f, 0f);
                                    }
                                }
                                else if (this.moveTarget != null)
                                {
                                    float distance = Vector3.Distance(base.transform.position, this.moveTarget.transform.position);
                                    if (distance < this.defenderAttackDistance)
                                    {
                                        this.target = this.moveTarget;
                                        this.nextStep = MODE.ATTACK;
                                    }
                                    else
                                    {
                                        // Non-walkers divide the move buff by 100 before adding it
                                        // to speed, so the same buff moves them far less than a
                                        // walker.
                                        base.gameObject.transform.position = Vector3.MoveTowards(base.gameObject.transform.position, this.moveTarget.transform.position, (this.moveSpeed + (this.UpParam[2] + this.DownParam[2]) / 100f) * Time.deltaTime);
                                    }
                                }
                                else if (this.retrunFlg)
                                {
                                    base.gameObject.transform.position = Vector3.MoveTowards(base.gameObject.transform.position, this.instancePos, (this.moveSpeed + (this.UpParam[2] + this.DownParam[2]) / 100f) * Time.deltaTime);
                                    // Returning ends when z matches exactly. MoveTowards lands
                                    // exactly on the target once close enough, so this check is
                                    // reached.
                                    if (base.gameObject.transform.position.z == this.instancePos.z)
                                    {
                                        this.retrunFlg = false;
                                        base.GetComponent<Animator>().PlayInFixedTime("Idle");
                                    }
                                }
                                // In MOVE, only skills whose column 2 value is 1 or more charge. A
                                // failed CheckSkillDo still zeroes the charge, so the next try
                                // waits a full interval.
                                if (SkillData.SkillDatas[this.skillID, 2] >= 1)
                                {
                                    this.skillChargeTime += Time.deltaTime;
                                    if (this.skillChargeTime > SkillData.SkillDatas[this.skillID, 3])
                                    {
                                        if (this.CheckSkillDo())
                                        {
                                            this.CheckSkillTarget();
                                        }
                                        this.skillChargeTime = 0f;
                                    }
                                }
                                if (this.playerFlg)
                                {
                                    this.ChackPos();
                                }
                            }
                        }
                        else
                        {
                            this.nextStep = MODE.DEAD;
                        }
                        break;
                    case MODE.ATTACK:
                        if (!this.deadFlg)
                        {
                            // Attack bases and paralysed units hold the ATTACK state but do
                            // nothing in it.
                            if (!this.attackBaseFlg && this.nowStats != STATS.pararaize)
                            {
                                bool hasTarget = false;
                                if (this.target != null && !this.target.GetComponent<CharacterControoler>().deadFlg)
                                {
                                    hasTarget = true;
                                }
                                if (hasTarget)
                                {
                                    this.attackAddTime += Time.deltaTime;
                                    bool skillStarted = false;
                                    // Skills charge in ATTACK unless column 2 is exactly 1, and
                                    // not during a combo. They fire only once the combo counter is
                                    // zero.
                                    if (SkillData.SkillDatas[this.skillID, 2] != 1 && !this.comboAttackFlg)
                                    {
                                        this.skillChargeTime += Time.deltaTime;
                                        if (this.skillChargeTime > SkillData.SkillDatas[this.skillID, 3] && this.attackCount == 0)
                                        {
                                            if (this.CheckSkillDo())
                                            {
                                                bool canUseSkill = true;
                                                // For skills whose column 1 is 0, the skill goes
                                                // ahead only if skillTarget is set when
                                                // CheckSkillTarget returns.
                                                if (SkillData.SkillDatas[this.skillID, 1] == 0)
                                                {
                                                    this.CheckSkillTarget();
                                                    if (this.skillTarget == null)
                                                    {
                                                        canUseSkill = false;
                                                    }
                                                }
                                                if (canUseSkill)
                                                {
                                                    this.nextStep = MODE.SKILL;
                                                    this.skillChargeTime = 0f;
                                                    skillStarted = true;
                                                    // For skills with column 2 equal to 2, 0.8 s is
                                                    // taken from the attack timer instead of clearing
                                                    // it: 1.5 becomes 0.7, so the next normal attack
                                                    // comes sooner.
                                                    if (SkillData.SkillDatas[this.skillID, 2] == 2)
                                                    {
                                                        this.attackAddTime -= 0.8f;
                                                    }
                                                    else
                                                    {
                                                        this.attackAddTime = 0f;
                                                    }
                                                }
                                                else
                                                {
                                                    // A declined skill restarts charging at 60 percent,
                                                    // so the retry comes after 40 percent of the
                                                    // interval. With an interval of 10 the charge is set
                                                    // to 6.
                                                    this.skillChargeTime = SkillData.SkillDatas[this.skillID, 3] * 0.6f;
                                                }
                                            }
                                            else
                                            {
                                                this.skillChargeTime = SkillData.SkillDatas[this.skillID, 3] * 0.6f;
                                            }
                                        }
                                    }
                                    // Threshold is AtkSpeed minus the interval buff plus the
                                    // absolute debuff. With AtkSpeed 2, a +20 buff (0.4) fires at
                                    // 1.6 s and a -20 debuff (-0.4) at 2.4 s. A pending combo
                                    // fires at once.
                                    if (this.attackAddTime >= this.AtkSpeed + (this.DownParam[3] * -1f - this.UpParam[3]) || this.comboAttackFlg)
                                    {
                                        // Skipped when a skill was chosen this frame, so the skill
                                        // animation is not replaced.
                                        if (!skillStarted)
                                        {
                                            base.GetComponent<Animator>().PlayInFixedTime("Attack");
                                            this.attackAddTime = 0f;
                                            this.comboAttackFlg = false;
                                            base.Invoke("DoAttack", this.attackDurayTime);
                                        }
                                    }
                                }
                                else
                                {
                                    // The target is gone or dead, so the unit drops both targets
                                    // and pauses before moving again.
                                    this.attackAddTime = 0f;
                                    this.target = null;
                                    this.moveTarget = null;
                                    this.nextStep = MODE.WAIT;
                                }
                            }
                        }
                        else
                        {
                            this.nextStep = MODE.DEAD;
                        }
                        break;
                    case MODE.WAIT:
                        // waitTime starts at 0, so the first wait lasts a single frame. Each
                        // finished wait sets the next one to 1.6 s for unit IDs 42 and up, or 0.5
                        // s for the rest.
                        this.waitAddTime += Time.deltaTime;
                        if (this.waitAddTime > this.waitTime)
                        {
                            if (this.unitID >= 42)
                                this.waitTime = 1.6f;
                            else
                                this.waitTime = 0.5f;
                            this.nextStep = MODE.MOVE;
                            this.waitAddTime = 0f;
                        }
                        break;
                }
            }
            else
            {
                // A change is pending: play its entry animation and effects once, then make it the
                // current state.
                switch (this.nextStep)
                {
                    case MODE.MOVE:
                        // Non-walkers standing at their post idle in MOVE; walkers and returning
                        // units play Walk.
                        if (this.unitType == 1 && !this.retrunFlg)
                        {
                            base.GetComponent<Animator>().PlayInFixedTime("Idle");
                        }
                        else
                        {
                            base.GetComponent<Animator>().PlayInFixedTime("Walk");
                        }
                        break;
                    case MODE.ATTACK:
                        base.GetComponent<Animator>().PlayInFixedTime("Idle");
                        break;
                    case MODE.SKILL:
                        // Skill column 5 picks the animation: 0 uses Skill, any other value reuses
                        // Attack. DoSkill then runs after the usual hit delay.
                        if (SkillData.SkillDatas[this.skillID, 5] == 0)
                        {
                            base.GetComponent<Animator>().PlayInFixedTime("Skill");
                        }
                        else
                        {
                            base.GetComponent<Animator>().PlayInFixedTime("Attack");
                        }
                        base.Invoke("DoSkill", this.attackDurayTime);
                        break;
                    case MODE.DEAD:
                        base.GetComponent<Animator>().PlayInFixedTime("Dead");
                        // Attack bases vanish at once; other units stay 4 s so the Dead animation
                        // can play.
                        if (this.attackBaseFlg)
                        {
                            this.UnitDestroy();
                        }
                        else
                        {
                            base.Invoke("UnitDestroy", 4f);
                        }
                        // A boss's death ends the battle: the player's boss means a loss, the
                        // enemy's boss a win.
                        if (this.bossFlg)
                        {
                            if (this.playerFlg)
                            {
                                GlobalParam.nextStep = GlobalParam.STEP.BATTLELOSE;
                            }
                            else
                            {
                                GlobalParam.nextStep = GlobalParam.STEP.BATTLEWIN;
                            }
                        }
                        if (!this.playerFlg)
                        {
                            // Enemies whose column 13 value is 3 or more drop an item with chance
                            // 1 / (100 − (dopParUP + column16²)). With dopParUP 10 and column 16
                            // equal to 3, that is 1 in 81. Attack bases always roll the drop
                            // table.
                            if (UnitData.UnitDatas[this.unitID, 13] >= 3 && !this.attackBaseFlg)
                            {
                                int dropRange = 100 - (GlobalParam.dopParUP + UnitData.UnitDatas[this.unitID, 16] * UnitData.UnitDatas[this.unitID, 16]);
                                int dropRoll = Random.Range(0, dropRange);
                                if (dropRoll < 1)
                                {
                                    int itemID = GetDoropItem.DropItemCheck();
                                    if (itemID != -1)
                                    {
                                        this.InstanceItem(itemID);
                                    }
                                }
                            }
                            else if (this.attackBaseFlg)
                            {
                                int itemID = GetDoropItem.DropItemCheck();
                                if (itemID != -1)
                                {
                                    this.InstanceItem(itemID);
                                }
                            }
                        }
                        break;
                }
                // Apply the change and clear the request, so these effects run only once per
                // change.
                this.nowStep = this.nextStep;
                this.nextStep = MODE.NONE;
            }
        }
        else if (!this.deadFlg)
        {
            // Outside the battle step, living units are held in Idle.
            base.GetComponent<Animator>().Play("Idle");
        }

        // The bar eases toward HP one step per frame until the shown value catches up, and is
        // shown while it moves.
        if (this.tmpHp != this.HP)
        {
            if (!this.HPBar.activeSelf)
            {
                this.HPBar.SetActive(true);
            }
            this.LifeBarMove();
        }
        if (!this.deadFlg && this.ShakeFlg)
        {
            this.Shake();
        }
    }

	/// <summary>
	/// Records the furthest x reached by any living player unit in GlobalParam.playerFlontPos.
	/// </summary>
	private void ChackPos()
	{
		if (!this.deadFlg && base.gameObject.transform.position.x > GlobalParam.playerFlontPos)
		{
			GlobalParam.playerFlontPos = base.gameObject.transform.position.x;
		}
	}

	/// <summary>
	/// Invoked attackDurayTime after the Attack animation starts. It checks the target again,
	/// because the target may have died during the swing.
	/// </summary>
	private void DoAttack()
	{
		if (!this.deadFlg && this.target != null && !this.target.GetComponent<CharacterControoler>().deadFlg)
		{
			bool selfAttack = false;
			// A confused unit has a 50 percent chance (Random.Range(0, 2) returns 0 or 1) to
			// strike itself with its own attack power.
			if (this.nowStats == STATS.confuze)
			{
				int roll = Random.Range(0, 2);
				if (roll == 0)
				{
					selfAttack = true;
				}
			}
			if (!selfAttack)
			{
				// Units without a shot (ID -1) deal damage directly. When the blow kills, they
				// drop their targets and go to WAIT.
				if (this.shotID == -1)
				{
					bool killed = this.target.GetComponent<CharacterControoler>().SetDamage(this.GetAtk(), base.gameObject);
					if (killed)
					{
						this.target = null;
						this.moveTarget = null;
						this.nextStep = MODE.WAIT;
					}
				}
				else
				{
					// Ranged units spawn their shot and pass it the side, this controller and the
					// shot ID. Shot column 10 equal to 1 makes it home on the target.
					GameObject shot = Instantiate(this.shotObj, base.transform.position, this.shotObj.transform.rotation);
					shot.GetComponent<ShotAttacks>().playerFlg = this.playerFlg;
					shot.GetComponent<ShotAttacks>().charaControoler = this;
					shot.GetComponent<ShotAttacks>().shotID = this.shotID;
					if (ItemData.ShotAttackDatas[this.shotID, 10] == 1f)
					{
						shot.GetComponent<ShotAttacks>().targetObj = this.target;
					}
					if (this.attackCount > 0)
					{
						// Combo shots carry a multiplier: column 5 of the skill's shot divided by
						// 100, so 150 gives 1.5.
						shot.GetComponent<ShotAttacks>().comboAttackNum = ItemData.ShotAttackDatas[SkillData.SkillDatas[this.skillID, 0], 5] / 100f;
					}
				}
				// Using up one combo hit sets comboAttackFlg, which makes the next ATTACK frame
				// fire again without waiting for the timer.
				if (this.attackCount > 0)
				{
					this.attackCount--;
					this.comboAttackFlg = true;
				}
			}
			else
			{
				this.SetDamage(this.GetAtk(), base.gameObject);
			}
		}
	}

	/// <summary>
	/// Attack power after the percent buff and debuff: Atk 200 with +30 and -10 gives 200 + 40 =
	/// 240.
	/// </summary>
	public int GetAtk()
	{
		int atk = this.Atk;
		atk += (int)(this.Atk * (this.UpParam[0] + this.DownParam[0]) / 100f);
		return atk;
	}

	/// <summary>
	/// Repeats every 0.35 s while the component lives. The attack trigger is on for 0.05 s, and
	/// OnTriggerEnter marks any valid contact in HitFlg. If no contact came while a target is held,
	/// the target is dropped and the unit goes back to MOVE.
	/// </summary>
	private IEnumerator CheckCollider()
	{
		for (; ; )
		{
			this.HitFlg = false;
			if (!this.deadFlg)
			{
				this.AttackCollider.SetActive(true);
			}
			yield return new WaitForSeconds(0.05f);
			if (!this.deadFlg)
			{
				if (!this.HitFlg && this.target != null)
				{
					this.target = null;
					this.moveTarget = null;
					this.nextStep = MODE.MOVE;
				}
				this.AttackCollider.SetActive(false);
			}
			yield return new WaitForSeconds(this.checkColliderTime);
		}
	}

	/// <summary>
	/// Handles contacts on this unit's triggers. The other collider's parent must carry a
	/// CharacterControoler, because both this method and CheckHit read it from there.
	/// </summary>
	private void OnTriggerEnter(Collider other)
	{
		if (this.skillCheckFlg)
		{
			bool isSkillTarget = false;
			// A skill whose shot has column 6 equal to 0 looks for units on its own side; any
			// other value looks for the opposing side.
			if (ItemData.ShotAttackDatas[SkillData.SkillDatas[this.skillID, 0], 6] == 0f)
			{
				if (this.playerFlg)
				{
					if (other.gameObject.tag == "Player")
					{
						isSkillTarget = this.CheckHit(other);
					}
				}
				else if (other.gameObject.tag == "Enemy")
				{
					isSkillTarget = this.CheckHit(other);
				}
			}
			else if (this.playerFlg)
			{
				if (other.gameObject.tag == "Enemy")
				{
					isSkillTarget = this.CheckHit(other);
				}
			}
			else if (other.gameObject.tag == "Player")
			{
				isSkillTarget = this.CheckHit(other);
			}
			if (isSkillTarget)
			{
				// The first valid contact becomes the skill target, the skill is requested, and
				// the probe is removed.
				this.skillTarget = other.gameObject.transform.parent.gameObject;
				this.nextStep = MODE.SKILL;
				if (this.instanceSkillCollider != null)
				{
					Destroy(this.instanceSkillCollider);
				}
			}
		}
		else
		{
			bool isHit = false;
			if (this.playerFlg)
			{
				if (other.gameObject.tag == "Enemy")
				{
					isHit = this.CheckHit(other);
				}
			}
			else if (other.gameObject.tag == "Player")
			{
				isHit = this.CheckHit(other);
			}
			if (isHit)
			{
				this.HitFlg = true;
				// Units whose column 8 value is 0 walk up to foes: the first contact becomes
				// moveTarget, and a nearer contact replaces it later. retrunFlg makes a non-walker
				// head home afterward.
				if (UnitData.UnitDatas[this.unitID, 8] == 0)
				{
					if (this.moveTarget == null)
					{
						this.moveTarget = other.gameObject.transform.parent.gameObject;
						base.GetComponent<Animator>().PlayInFixedTime("Walk");
						this.retrunFlg = true;
					}
					else
					{
						// This compares the distance to the current target's root with the
						// distance to the new contact's collider.
						float currentDistance = Vector3.Distance(base.transform.position, this.moveTarget.transform.position);
						float newDistance = Vector3.Distance(base.transform.position, other.gameObject.transform.position);
						if (newDistance < currentDistance)
						{
							this.moveTarget = other.gameObject.transform.parent.gameObject;
							if (this.target != null)
							{
								this.target = this.moveTarget;
							}
						}
					}
				}
				else if (this.target == null && (this.shotID != -1 || this.bossFlg))
				{
					if (this.target == null)
					{
						this.target = other.gameObject.transform.parent.gameObject;
					}
					else
					{
						float currentDistance = Vector3.Distance(base.transform.position, this.target.transform.position);
						float newDistance = Vector3.Distance(base.transform.position, other.gameObject.transform.position);
						if (newDistance < currentDistance)
						{
							this.target = other.gameObject.transform.parent.gameObject;
						}
					}
					this.nextStep = MODE.ATTACK;
				}
			}
		}
	}

	/// <summary>
	/// Decides whether a contact counts. A base accepts any collider not named "BaseHitCollider".
	/// Other units accept non-base units, or anything at all if their column 8 value is 0. A
	/// shooter whose shot column 3 is non-zero never counts itself.
	/// </summary>
	private bool CheckHit(Collider other)
	{
		bool result = false;
		bool otherBase = other.gameObject.transform.parent.gameObject.GetComponent<CharacterControoler>().baseFlg;
		bool otherAttackBase = other.gameObject.transform.parent.gameObject.GetComponent<CharacterControoler>().attackBaseFlg;
		if (this.baseFlg)
		{
			if (other.name != "BaseHitCollider")
			{
				result = true;
			}
		}
		else if ((!otherBase && !otherAttackBase) || UnitData.UnitDatas[this.unitID, 8] == 0)
		{
			if (this.shotID != -1)
			{
				if (ItemData.ShotAttackDatas[this.shotID, 3] != 0f && other.gameObject.transform.parent.gameObject.GetComponent<CharacterControoler>() != this)
				{
					result = true;
				}
				else if (ItemData.ShotAttackDatas[this.shotID, 3] == 0f)
				{
					result = true;
				}
			}
			else
			{
				result = true;
			}
		}
		return result;
	}

	/// <summary>
	/// Applies a hit and returns whether the unit is now dead. Death needs HP below zero, so
	/// landing exactly on 0 leaves the unit alive. Hits on a dead unit change nothing.
	/// </summary>
	public bool SetDamage(int atk, GameObject attackObj)
	{
		if (!this.deadFlg)
		{
			int damageNum = this.GetDamageNum(atk);
			this.ShowNumberText(damageNum, 0);
			this.HP -= damageNum;
			if (this.HP < 0)
			{
				this.DeadDo();
			}
		}
		return this.deadFlg;
	}

	/// <summary>
	/// Runs 0.1 s after a base changes owner: full HP, alive again, and hit collider back on.
	/// </summary>
	private void DeadFlgOff()
	{
		this.HP = this.MaxHP;
		this.deadFlg = false;
		this.HitCollider.SetActive(true);
	}

	/// <summary>
	/// A base changes sides instead of dying: tag, layer and material switch, the global base state
	/// is set, and it counts as dead for 0.1 s. Any other unit dies for good and pays out rewards
	/// if it was an enemy.
	/// </summary>
	private void DeadDo()
	{
			if (this.baseFlg)
			{
				if (this.playerFlg)
				{
					base.gameObject.tag = "Enemy";
					this.HitCollider.tag = "Enemy";
					base.gameObject.layer = LayerMask.NameToLayer("Enemy");
					this.HitCollider.layer = LayerMask.NameToLayer("Enemy");
					this.playerFlg = false;
					base.gameObject.GetComponentInChildren<MeshRenderer>().material = this.cassleMaterial[1];
				}
				else
				{
					base.gameObject.tag = "Player";
					this.HitCollider.tag = "Player";
					this.HitCollider.layer = LayerMask.NameToLayer("Player");
					base.gameObject.layer = LayerMask.NameToLayer("Player");
					this.playerFlg = true;
					base.gameObject.GetComponentInChildren<MeshRenderer>().material = this.cassleMaterial[0];
					// The first capture of an enemy base pauses time and starts tutorial 2, unless
					// the "TrainingTyutorealFlg_Cassle" key is already saved.
					if (!PlayerPrefs.HasKey("TrainingTyutorealFlg_Cassle"))
					{
						Time.timeScale = 0f;
						GlobalParam.tyutorealID = 2;
						this.battleControoler.StartTyutoreal();
					}
				}
				// baseState for this index becomes 1 when the player now owns the base and -1
				// otherwise.
				if (this.playerFlg)
				{
					GlobalParam.baseState[this.baseIndex] = 1;
				}
				else
				{
					GlobalParam.baseState[this.baseIndex] = -1;
				}
				this.battleControoler.ChangePlayerBattleFeald();
				GameObject spawnEff = Instantiate(this.SpornEff, base.transform.position, base.transform.rotation);
				Destroy(spawnEff, 1f);
				this.target = null;
				this.attackAddTime = 0f;
				this.HitCollider.SetActive(false);
				this.deadFlg = true;
				base.Invoke("DeadFlgOff", 0.1f);
			}
			else
			{
				this.HP = 0;
				this.deadFlg = true;
				// Removing both colliders keeps the corpse from being hit or from finding targets
				// during the 4 s before it is removed.
				Destroy(this.HitCollider);
				Destroy(this.AttackCollider);
				this.nextStep = MODE.DEAD;
				if (!this.playerFlg)
				{
					if (this.attackBaseFlg)
					{
						GameObject breakEff = Instantiate(this.objBreakEff, base.transform.position, this.objBreakEff.transform.rotation);
						Destroy(breakEff, 1.5f);
					}
					else
					{

						// Killing an enemy unit refunds cost: column 6 × 1.25 / 10, so 400 gives
						// 50, capped at maxCost. Attack bases give no cost and no kill count.
						GlobalParam.killCount++;
						if (!this.baseFlg)
						{
							GlobalParam.nowCost += (int)(UnitData.UnitDatas[this.unitID, 6] * 1.25f / 10f);
							if (GlobalParam.nowCost > GlobalParam.maxCost)
							{
								GlobalParam.nowCost = GlobalParam.maxCost;
							}
						}
					}
					
					int gold = this.getGoldNum();
					GlobalParam.getGold += gold;
					GameObject goldObj = Instantiate(this.goldEff, base.transform.position, this.goldEff.transform.rotation);
					// The gold burst shows more particles for higher unitChageTime: 250 gives 3 +
					// 2 = 5.
					goldObj.GetComponent<ParticleSystem>().maxParticles = 3 + (int)(this.unitChageTime / 100f);
					this.battleControoler.soundControoler.SoundPlay(9);
					// Only walking enemies count toward the live enemy count and total cost.
					if (this.unitType == 0)
					{
						GlobalParam.nowEnemyNum--;
						GlobalParam.nowEnemyTotalCost -= UnitData.UnitDatas[this.unitID, 16];
					}
					Destroy(goldObj, 1.5f);
				}
				else if (this.unitID != GlobalParam.playerBossUnitID)
				{
					GlobalParam.nowUnitNum--;
				}

				base.Invoke("DeadSoundPlay", 1.15f);
			}
	}

	private void DeadSoundPlay()
	{
		this.battleControoler.soundControoler.SoundPlay(21);
	}

	/// <summary>
	/// Gold is column 6 / 50 plus that amount scaled by the mission's column 8 / 10. With a cost of
	/// 500 and a mission value of 5: 10 + 5 = 15.
	/// </summary>
	private int getGoldNum()
	{
		int gold = UnitData.UnitDatas[this.unitID, 6] / 50 + (int)((float)(UnitData.UnitDatas[this.unitID, 6] / 50) * MissionData.MissionDatas[GlobalParam.MissionID, 8] / 10f);
		return gold;
	}

	/// <summary>
	/// Damage formula with integer steps: ((ATK/2)·ATK/2) / (ATK/2 + 2·def), then ×1.5 and
	/// truncated. ATK 100 against def 10: 5000/2 = 2500, 2500/70 = 35, ×1.5 = 52. The result is
	/// capped at 999999999, and is at least 1.
	/// </summary>
	public int GetDamageNum(int ATK)
	{
		int damage = 0;

		// Defence buffs are percents of Def. A result below zero becomes 1; zero stays 0.
		int def = this.Def + (int)(this.Def * (this.UpParam[1] + this.DownParam[1]) / 100f);

		if (def < 0)
		{
			def = 1;
		}

		damage = (int)(ATK / 2 * ATK / 2 / (ATK / 2 + def * 2) * 1.5f);
		if (damage > 999999999)
		{
			damage = 999999999;
		}
		// Bases and attack bases always take exactly 1, so their HP counts hits.
		if (damage < 1 || this.baseFlg || this.attackBaseFlg)
		{
			damage = 1;
		}
		return damage;
	}

	/// <summary>
	/// Heals by a flat amount, or by a percent of MaxHP when parFlg is set (MaxHP 800 at 25 heals
	/// 200), never above MaxHP. statsHeelFlg also clears the status ailment.
	/// </summary>
	public void SetHealingHP(int koukaNum, bool statsHeelFlg, bool parFlg)
	{
		if (!this.deadFlg)
		{
			if (parFlg)
			{
				this.ShowNumberText((int)((float)this.MaxHP * koukaNum / 100f), 1);
				this.HP += (int)((float)this.MaxHP * koukaNum / 100f);
			}
			else
			{
				this.ShowNumberText(koukaNum, 1);
				this.HP += koukaNum;
			}
			if (this.HP > this.MaxHP)
			{
				this.HP = this.MaxHP;
			}
			GameObject heal = Instantiate(this.healEff, base.transform.position, this.healEff.transform.rotation);
			Destroy(heal, 2f);
			if (statsHeelFlg)
			{
				this.nowStats = STATS.none;
			}
		}
	}

	/// <summary>
	/// Tries to buff or debuff one stat slot. The chance is shot column 8 out of 100, and the
	/// effect lasts column 9 seconds. A new effect replaces the old one in the same slot and
	/// direction. Bases are immune.
	/// </summary>
	public void Changeparam(int paramNum, int paramType, int shotID)
	{
		if (!this.baseFlg && !this.attackBaseFlg)
		{
			int roll = Random.Range(0, 100);
			float value = 0f;
			if (roll < ItemData.ShotAttackDatas[shotID, 8])
			{
				switch (paramType)
				{
				// Slots 0 and 1 keep the raw percent. Slots 2 and 3 turn it into an amount of the
				// base stat: AtkSpeed 2 at 20 gives 0.4.
				case 0:
					value = paramNum;
					break;
				case 1:
					value = paramNum;
					break;
				case 2:
					value = this.moveSpeed * paramNum / 100f;
					break;
				case 3:
					value = this.AtkSpeed * paramNum / 100f;
					break;
				}
				GameObject effect = null;
				// The sign of paramNum decides whether the effect goes to the buff or the debuff
				// table. Debuffs stay negative, so adding the two gives the net change.
				if (paramNum > 0)
				{
					this.UpParam[paramType] = value;
					this.UpParamTime[paramType] = ItemData.ShotAttackDatas[shotID, 9] + Time.time;
					effect = Instantiate(this.buffEff, base.transform.position, this.healEff.transform.rotation);
				}
				else if (paramNum < 0)
				{
					this.DownParam[paramType] = value;
					this.DownParamTime[paramType] = ItemData.ShotAttackDatas[shotID, 9] + Time.time;
					effect = Instantiate(this.debuffEff, base.transform.position, this.healEff.transform.rotation);
				}
				Destroy(effect, 2f);
				this.ShowParamIcon();
				this.HPBar.SetActive(true);
			}
			else
			{
				// A failed roll shows a type -1 text.
				this.ShowNumberText(0, -1);
			}
		}
	}

	public void ShowParamChangeText(int num, int type)
	{
		this.ShowNumberText(num, type);
	}

	/// <summary>
	/// For each buff slot, shows an up icon when the net effect is positive, a down icon when it is
	/// negative, and hides the icon when they cancel. The last icon is left for the status ailment.
	/// </summary>
	private void ShowParamIcon()
	{
		for (int i = 0; i < this.statsIcon.Length - 1; i++)
		{
			if (this.UpParam[i] > this.DownParam[i] * -1f)
			{
				if (this.statsIcon[i] != null)
				{
					this.statsIcon[i].gameObject.SetActive(true);
					this.statsIcon[i].spriteName = "stateIcon" + i + "_UP";
				}
			}
			else if (this.UpParam[i] < this.DownParam[i] * -1f)
			{
				if (this.statsIcon[i] != null)
				{
					this.statsIcon[i].gameObject.SetActive(true);
					this.statsIcon[i].spriteName = "stateIcon" + i + "_DOWN";
				}
			}
			else if (this.statsIcon[i] != null)
			{
				this.statsIcon[i].gameObject.SetActive(false);
			}
		}
		// With the bar showing full HP, it is hidden again once the icons are updated.
		if (this.tmpHp == this.MaxHP)
		{
			this.HPBar.SetActive(false);
		}
	}

	/// <summary>
	/// Tries to apply a status: 0 paralysis, 1 confusion, 2 sheel, 3 poison. The chance is shot
	/// column 8 out of 100; the status ends at column 9 seconds from now, and the last HUD icon
	/// shows it. Needs an HP bar, and skips dead units and bases.
	/// </summary>
	public void SetStatsChange(int stateNum, int shotID)
	{
		if (!this.deadFlg && this.HPBar != null && !this.baseFlg && !this.attackBaseFlg)
		{
			int roll = Random.Range(0, 100);
			if (roll < ItemData.ShotAttackDatas[shotID, 8])
			{
				switch (stateNum)
				{
				case 0:
					this.nowStats = STATS.pararaize;
					base.GetComponent<Animator>().PlayInFixedTime("Idle");
					break;
				case 1:
					this.nowStats = STATS.confuze;
					break;
				case 2:
					this.nowStats = STATS.sheel;
					break;
				case 3:
					this.nowStats = STATS.poison;
					break;
				}
				this.ShowNumberText(stateNum, (int)ItemData.ShotAttackDatas[shotID, 1]);
				this.statsChangeTime = ItemData.ShotAttackDatas[shotID, 9] + Time.time;
				this.statsIcon[this.statsIcon.Length - 1].spriteName = "stateIcon4_" + stateNum;
				this.statsIcon[this.statsIcon.Length - 1].gameObject.SetActive(true);
				this.HPBar.SetActive(true);
			}
			else
			{
				this.ShowNumberText(0, -1);
			}
		}
	}

	/// <summary>
	/// Spawns a floating text under the side's panel for types 3 and up or -1, at most 40 alive per
	/// side; each one raises that side's counter and calls CallTextCountDown. Type 0 (damage) also
	/// starts the hit effect and shake.
	/// </summary>
	private void ShowNumberText(int num, int type)
	{
		int sideIndex = 0;
		if (this.playerFlg)
		{
			sideIndex = 0;
		}
		else
		{
			sideIndex = 1;
		}
		if (type >= 3 || type == -1)
		{
			if (GlobalParam.instanceTextCount[sideIndex] < 40)
			{
				GlobalParam.instanceTextCount[sideIndex]++;
				GameObject textObj = Instantiate(this.numberText, base.transform.position, this.numberText.transform.rotation);
				textObj.transform.parent = this.panel[sideIndex].transform;
				textObj.transform.localScale = new Vector3(1f, 1f, 1f);
				textObj.GetComponent<UnitHUD>().target = base.transform;
				textObj.GetComponent<TextLavel>().ShowText(num, type);
				this.battleControoler.CallTextCountDown(sideIndex);
			}
		}
		if (type == 0)
		{
			// The rest position, local to the parent so a walking unit keeps its mesh, is recorded
			// only while no shake runs, so overlapping hits all shake around the same point.
			if (!this.ShakeFlg && this.shakeObj != null)
			{
				this.defoltPos = this.shakeObj.transform.localPosition;
			}
			this.ShowDamageEff();
		}
	}

	/// <summary>
	/// The hit effect appears half a unit above the unit's origin and is removed after 1 s.
	/// </summary>
	private void ShowDamageEff()
	{
		Vector3 position = new Vector3(base.transform.position.x, base.transform.position.y + 0.5f, base.transform.position.z);
		GameObject hit = Instantiate(this.hitEff, position, this.hitEff.transform.rotation);
		Destroy(hit, 1f);
		this.ShakeFlg = true;
	}

	/// <summary>
	/// Called each frame while ShakeFlg is set, and paused while CallUnitModeFlg is on. Each frame
	/// it moves the object along x by cos(angle) times an amplitude that starts at 0.035 and
	/// shrinks as shakeTime grows. Player units move the opposite way.
	/// </summary>
	private void Shake()
	{
		if (this.ShakeFlg && !GlobalParam.CallUnitModeFlg)
		{
			this.shakeTime += Time.deltaTime;
			this.angel += 1f;
			float wave = Mathf.Cos(this.angel);
			float amplitude = 0.035f - this.shakeTime / 50f;
			if (amplitude < 0f)
			{
				amplitude = 0.001f;
			}
			if (this.playerFlg)
			{
				this.shakeObj.transform.position = new Vector3(this.shakeObj.transform.position.x + wave * amplitude * -1f, this.shakeObj.transform.position.y, this.shakeObj.transform.position.z);
			}
			else
			{
				this.shakeObj.transform.position = new Vector3(this.shakeObj.transform.position.x + wave * amplitude, this.shakeObj.transform.position.y, this.shakeObj.transform.position.z);
			}
			// After 0.1 s the shaken object snaps back to the recorded rest position and the record is
			// cleared for the next hit.
			if (this.shakeTime > 0.1f)
			{
				this.ShakeFlg = false;
				this.angel = -1f;
				this.shakeObj.transform.localPosition = this.defoltPos;
				this.defoltPos = Vector3.zero;
				this.shakeTime = 0f;
			}
		}
	}

	/// <summary>
	/// Shows the skill's name over the unit for 1.5 s, using Japanese names when langage is 0 and
	/// English ones otherwise.
	/// </summary>
	private void ShowSkillText(int skillID)
	{
		GameObject textObj = Instantiate(this.skillText, base.transform.position, this.skillText.transform.rotation);
		if (this.playerFlg)
		{
			textObj.transform.parent = this.panel[0].transform;
		}
		else
		{
			textObj.transform.parent = this.panel[1].transform;
		}
		textObj.transform.localScale = new Vector3(1f, 1f, 1f);
		textObj.GetComponent<UnitHUD>().target = base.transform;
		textObj.GetComponent<UnitHUD>().moveType = 8;
		if (GlobalParam.langage == 0)
		{
			textObj.GetComponent<UILabel>().text = SkillData.SkillNameJp[skillID];
		}
		else
		{
			textObj.GetComponent<UILabel>().text = SkillData.SkillNameEn[skillID];
		}
		Destroy(textObj, 1.5f);
	}

	/// <summary>
	/// Moves the shown HP toward the real HP in steps sized to the gap: 1 below 10, then 5, 50,
	/// 500, 5000. From 500 shown to 380 real: 450, 445, …, 385, then 384 down to 380, one per
	/// frame.
	/// </summary>
	private void LifeBarMove()
	{
		int diff = this.tmpHp - this.HP;
		int displayHp = this.tmpHp;
		if (diff > 0)
		{
			if (diff < 10)
			{
				displayHp--;
			}
			else if (diff < 100)
			{
				displayHp -= 5;
			}
			else if (diff < 1000)
			{
				displayHp -= 50;
			}
			else if (diff < 10000)
			{
				displayHp -= 500;
			}
			else
			{
				displayHp -= 5000;
			}
		}
		else if (diff < 0)
		{
			if (diff > -10)
			{
				displayHp++;
			}
			else if (diff > -100)
			{
				displayHp += 5;
			}
			else if (diff > -1000)
			{
				displayHp += 50;
			}
			else if (diff > -10000)
			{
				displayHp += 500;
			}
			else
			{
				displayHp += 5000;
			}
		}
		this.HPBar.GetComponent<UISlider>().value = (float)displayHp / this.MaxHP;
		if (this.bossFlg)
		{
			this.bossHPBar.value = (float)displayHp / this.MaxHP;
		}
		// For ordinary units the bar hides when the shown HP reaches zero or less.
		if (!this.bossFlg && !this.baseFlg && displayHp <= 0)
		{
			this.HPBar.SetActive(false);
		}
		this.tmpHp = displayHp;
		// When healing overshoots, the shown value is clamped to MaxHP and the bar hides.
		if (this.tmpHp > this.MaxHP)
		{
			this.HPBar.SetActive(false);
			this.tmpHp = this.MaxHP;
		}
	}

	/// <summary>
	/// Loads stats and takes the status icons from the HP bar. statsIcon is only set here, so this
	/// must run before a buff or status reaches the unit.
	/// </summary>
	private void UnitDataInstance()
	{
		this.GetUnitData();
		this.HPBar.SetActive(false);
		this.statsIcon = this.HPBar.GetComponent<UnitHUD>().statsIcon;
	}

	/// <summary>
	/// Skills with column 4 equal to 0 need no search and are requested at once. Otherwise a sphere
	/// probe of radius column4/10 (30 gives 3) is made a child of the unit, offset by -column6/10
	/// on local x, with the attack trigger turned off so contacts count as skill searches.
	/// </summary>
	private void CheckSkillTarget()
	{
		if (SkillData.SkillDatas[this.skillID, 4] == 0)
		{
			this.nextStep = MODE.SKILL;
		}
		else if (!this.deadFlg)
		{
			this.AttackCollider.SetActive(false);
			this.skillCheckFlg = true;
			this.instanceSkillCollider = Instantiate(this.skillCollider, base.gameObject.transform.position, this.skillCollider.transform.rotation);
			this.instanceSkillCollider.transform.parent = base.transform;
			this.instanceSkillCollider.GetComponent<SphereCollider>().radius = SkillData.SkillDatas[this.skillID, 4] / 10f;
			this.instanceSkillCollider.GetComponent<SphereCollider>().gameObject.transform.localPosition = new Vector3(SkillData.SkillDatas[this.skillID, 6] / 10f * -1f, 0f, 0f);
			// The probe lives until the next EndSkillCollider call, at least 0.01 s. A newer probe
			// cancels the pending end of an older one.
			base.CancelInvoke("EndSkillCollider");
			base.Invoke("EndSkillCollider", 0.01f);
		}
	}

	/// <summary>
	/// Ends the skill search. A dead unit keeps the flag and probe as they were.
	/// </summary>
	private void EndSkillCollider()
	{
		if (!this.deadFlg)
		{
			this.skillCheckFlg = false;
			if (this.instanceSkillCollider != null)
			{
				Destroy(this.instanceSkillCollider);
			}
		}
	}

	/// <summary>
	/// Rolls skillPar against 0–99. Sheel blocks any skill. Skills that need no search and whose
	/// column 1 is not 1 also need a live target that is not a base or attack base.
	/// </summary>
	private bool CheckSkillDo()
	{
		bool result = false;
		int roll = Random.Range(0, 100);
		if (this.nowStats != STATS.sheel && this.skillPar > roll)
		{
			if (SkillData.SkillDatas[this.skillID, 4] == 0 && SkillData.SkillDatas[this.skillID, 1] != 1)
			{
				if (this.target != null && !this.target.GetComponent<CharacterControoler>().attackBaseFlg && !this.target.GetComponent<CharacterControoler>().baseFlg)
				{
					result = true;
				}
			}
			else
			{
				result = true;
			}
		}
		return result;
	}

	/// <summary>
	/// Fires the chosen skill. When column 1 is 1 it acts on the unit itself with the shot's column
	/// 4 power. When it is 2 it acts directly on the target. Any other value launches the skill
	/// projectile. The next state is ATTACK if a target remains, DEAD if dead, otherwise WAIT.
	/// </summary>
	private void DoSkill()
	{
		this.ShowSkillText(this.skillID);
		switch (SkillData.SkillDatas[this.skillID, 1])
		{
		case 1:
			ShotMaster.ShotEffectDo(SkillData.SkillDatas[this.skillID, 0], base.GetComponentInChildren<BoxCollider>(), ItemData.ShotAttackDatas[SkillData.SkillDatas[this.skillID, 0], 4], null);
			break;
		case 2:
			if (this.target != null)
			{
				int damage = 0;
				if (SkillData.SkillDatas[this.skillID, 0] != -1)
				{
					// Shot types 0 and 9 add column 4 as a percent of attack: 200 at 50 gives 300.
					// Other types use column 4 as a flat amount. A skill whose shot ID is -1 deals
					// 0.
					switch ((int)ItemData.ShotAttackDatas[SkillData.SkillDatas[this.skillID, 0], 1])
					{
					case 0:
					{
						int atk = this.GetAtk();
						damage = atk + (int)(atk * ItemData.ShotAttackDatas[SkillData.SkillDatas[this.skillID, 0], 4] / 100f);
						break;
					}
					case 9:
					{
						int atk = this.GetAtk();
						damage = atk + (int)(atk * ItemData.ShotAttackDatas[SkillData.SkillDatas[this.skillID, 0], 4] / 100f);
						break;
					}
					default:
						damage = (int)ItemData.ShotAttackDatas[SkillData.SkillDatas[this.skillID, 0], 4];
						break;
					}
				}
				ShotMaster.ShotEffectDo(SkillData.SkillDatas[this.skillID, 0], this.target.GetComponentInChildren<BoxCollider>(), damage, base.GetComponentInChildren<BoxCollider>());
			}
			break;
		default:
		{
			Vector3 position = new Vector3(base.transform.position.x, base.transform.position.y + 0.5f, base.transform.position.z);
			GameObject skill = Instantiate(this.skillObj, position, this.skillObj.transform.rotation);
			skill.GetComponent<ShotAttacks>().playerFlg = this.playerFlg;
			skill.GetComponent<ShotAttacks>().charaControoler = this;
			skill.GetComponent<ShotAttacks>().shotID = SkillData.SkillDatas[this.skillID, 0];
			skill.GetComponent<ShotAttacks>().me = base.GetComponentInChildren<BoxCollider>();
			if (ItemData.ShotAttackDatas[SkillData.SkillDatas[this.skillID, 0], 10] == 1f)
			{
				skill.GetComponent<ShotAttacks>().targetObj = this.skillTarget;
			}
			// The skill target is used once and cleared after the projectile is launched.
			this.skillTarget = null;
			break;
		}
		}
		if (this.target != null)
		{
			this.nextStep = MODE.ATTACK;
		}
		else if (this.deadFlg)
		{
			this.nextStep = MODE.DEAD;
		}
		else
		{
			this.nextStep = MODE.WAIT;
		}
	}

	/// <summary>
	/// Ticks every stateUpDateTime (0.1 s) during battle for a living unit: poison damage, buff and
	/// debuff ends, and the end of the status ailment.
	/// </summary>
	private IEnumerator StateCheck()
	{
		for (; ; )
		{
			if (GlobalParam.nowStep == GlobalParam.STEP.BATTLE && !this.deadFlg)
			{
				if (this.nowStats == STATS.poison)
				{
					// Poison hits about once a second for 5 percent of MaxHP: 1000 loses 50. It
					// kills the same way a normal hit does, by going below zero.
					this.poisonAddTime += this.stateUpDateTime;
					if (this.poisonAddTime > 1f)
					{
						int damage = (int)(this.MaxHP * this.poisonKouka / 100f);
						this.HP -= damage;
						this.ShowNumberText(damage, 0);
						if (this.HP < 0)
						{
							this.DeadDo();
						}
						this.poisonAddTime = 0f;
					}
				}
				bool paramChanged = false;
				// Clears at most one expired buff or debuff per tick, because of the break; others
				// end on later ticks.
				for (int i = 0; i < this.UpParam.Length; i++)
				{
					if (this.UpParamTime[i] > 0.0 && Time.time - this.UpParamTime[i] > 0.0)
					{
						this.UpParamTime[i] = 0.0;
						this.UpParam[i] = 0f;
						paramChanged = true;
						break;
					}
					if (this.DownParamTime[i] > 0.0 && Time.time - this.DownParamTime[i] > 0.0)
					{
						this.DownParamTime[i] = 0.0;
						this.DownParam[i] = 0f;
						paramChanged = true;
						break;
					}
				}
				if (paramChanged)
				{
					this.ShowParamIcon();
				}
				if (this.statsChangeTime > 0.0 && Time.time - this.statsChangeTime > 0.0)
				{
					this.statsChangeTime = 0.0;
					// When paralysis ends, the unit goes back to ATTACK if it still has a target,
					// otherwise to MOVE.
					if (this.nowStats == STATS.pararaize)
					{
						if (this.target != null)
						{
							this.nextStep = MODE.ATTACK;
						}
						else
						{
							this.nextStep = MODE.MOVE;
						}
					}
					this.nowStats = STATS.none;
					if (this.statsIcon[4] != null)
					{
						this.statsIcon[4].gameObject.SetActive(false);
					}
				}
			}
			yield return new WaitForSeconds(this.stateUpDateTime);
		}
	}

	/// <summary>
	/// A base only becomes alive again; any other unit removes its HP bar and itself.
	/// </summary>
	private void UnitDestroy()
	{
		if (this.baseFlg)
		{
			this.deadFlg = false;
		}
		else
		{
			Destroy(this.HPBar);
			Destroy(base.gameObject);
		}
	}

	/// <summary>
	/// Spawns a treasure box holding the dropped item.
	/// </summary>
	private void InstanceItem(int id)
	{
		GameObject box = Instantiate(this.torejarBox, base.transform.position, this.torejarBox.transform.rotation);
		box.GetComponent<TorejyarBox>().itemID = id;
		box.GetComponent<TorejyarBox>().InstanceTrejyrBox(true, false);
	}

	/// <summary>
	/// Public entry that starts the skill target search right away.
	/// </summary>
	public void StartSkillCrutin()
	{
		this.CheckSkillTarget();
	}

	/// <summary>
	/// Home scene wandering: once the unit passes homeMovePos in its direction it idles and
	/// schedules SwichMove after 3 to 6.5 s. The step of that frame still applies.
	/// </summary>
	private void HomeAction()
	{
		if (!this.checkHomeMoveFlg)
		{
			if (this.side == -1 && base.gameObject.transform.position.x < this.homeMovePos)
			{
				base.GetComponent<Animator>().PlayInFixedTime("Idle");
				base.Invoke("SwichMove", Random.Range(3f, 6.5f));
				this.checkHomeMoveFlg = true;
			}
			else if (this.side == 1 && base.gameObject.transform.position.x > this.homeMovePos)
			{
				base.GetComponent<Animator>().PlayInFixedTime("Idle");
				base.Invoke("SwichMove", Random.Range(3f, 6.5f));
				this.checkHomeMoveFlg = true;
			}
			base.transform.position = new Vector3(base.transform.position.x + this.moveSpeed * this.side, base.transform.position.y, base.transform.position.z);
		}
	}

	/// <summary>
	/// Picks a new wander spot, faces it at the 1.25 scale set in Start, and starts walking again.
	/// </summary>
	private void SwichMove()
	{
		base.CancelInvoke("SwichMove");
		this.homeMovePos = Random.Range(this.homePosX[0], this.homePosX[1]);
		base.GetComponent<Animator>().PlayInFixedTime("Walk");
		this.checkHomeMoveFlg = false;
		if (base.transform.position.x <= this.homeMovePos)
		{
			this.side = 1;
			base.transform.localScale = new Vector3(-1.25f, base.transform.localScale.y, base.transform.localScale.z);
		}
		else
		{
			this.side = -1;
			base.transform.localScale = new Vector3(1.25f, base.transform.localScale.y, base.transform.localScale.z);
		}
	}

	/// <summary>
	/// Passes the depth as an integer, z × 10 (z of 18.5 gives 185), to the HP bar's DespChenger.
	/// </summary>
	private void SetDesp()
	{
		this.HPBar.GetComponent<DespChenger>().DespChange((int)(base.transform.position.z * 10f));
	}

	/// <summary>
	/// Restarts a 1 s timer that clears the combo counter, so each call pushes the reset back.
	/// </summary>
	public void CallResetAttackCount()
	{
		base.CancelInvoke("ResetAttackCount");
		base.Invoke("ResetAttackCount", 1f);
	}

	private void ResetAttackCount()
	{
		this.attackCount = 0;
	}

	/// <summary>
	/// NONE (-1) marks "no pending change" in nextStep and is never run as a state.
	/// </summary>
	public enum MODE
	{
		NONE = -1,
		MOVE,
		ATTACK,
		SKILL,
		DEAD,
		WAIT
	}

	/// <summary>
	/// Status ailments: paralysis stops movement and attacks, confusion gives a 50 percent chance
	/// to hit oneself, sheel blocks skills, and poison drains HP over time.
	/// </summary>
	public enum STATS
	{
		none,
		pararaize,
		confuze,
		sheel,
		poison
	}
}
