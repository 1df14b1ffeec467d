//==================================================
// This file implements RMScript for a naval island random map.
//==================================================
using System;
using System.Collections.Generic;

partial class RMScript
{
    /////////////////////////////////////////////////////////////////////////////
    // Script member variables
    /////////////////////////////////////////////////////////////////////////////

    // A central place to keep track of all the classes in a script.
    public Dictionary<string, TerrainData> terrainList = new Dictionary<string, TerrainData>();

    // Animal Class
    public Dictionary<TerrainPickerRegionType, AnimalCollective> animalList = new Dictionary<TerrainPickerRegionType, AnimalCollective>();
	
    private Class playerGroupingClass = new Class("player Grouping");

    /////////////////////////////////////////////////////////////////////////////
    // Script member variables
    /////////////////////////////////////////////////////////////////////////////
    private string m_PopupTextResourceBonus = "{61954}";
    private int m_CurrentCTTriggerIndex = 1001;
    private int m_CurrentCHTriggerIndex = 1001;

    // TechGramAutoGen begin
    // Do not edit data below this line.  This data is auto generated for use in this part of the script.
    private int m_TechStatusActive = 2;
    private int m_TechStatusObtainable = 1;
    private int[] m_TechData_Start  = new int[8] {74, 113, 780, 833, 1916, 1420, 1576, 2364};
    private int[,] m_TechData_Age  = new int[8,3] {{0,1,2},{110,111,112},{773,774,775},{830,831,832},{1917,1918,1919},{1483,1418,1419},{1573,1574,1575},{2365,2366,2367}};
    private int[,] m_TechData_ChampionAge  = new int[8,3] {{0,1498,1179},{110,111,112},{1777,1499,1181},{1757,1500,1180},{1917,1992,1993},{1483,1501,1505},{1744,1646,1648},{2365,2467,2468}};
    private int[,] m_TechData_DummyAge  = new int[8,3] {{-1,-1,-1},{442,443,444},{-1,-1,-1},{-1,-1,-1},{-1,-1,-1},{1484,-1,-1},{-1,-1,-1},{-1,-1,-1}};
    // TechGramAutoGen end

    //Greek Theater tracking data

    private int _gtCurrentTrackingIndex = 1001;
	private readonly string _gtPlayerTier = "GT_PlayerTier";
	private readonly int _gtStartingPlayerLevel = 20;
	private readonly int _gtLevelsPerTier = 5;
	private readonly int _gtMaxPlayerLevel = 40;
	private readonly float[] _gtNuggetHp = new float[] { 150.0f, 180.0f, 225.0f, 450.0f, 700.0f };
	private readonly float[] _gtNuggetMeleeDps = new float[] { 0.18f, 0.18f, 0.27f, 0.55f, 0.70f };
	private readonly float[] _gtNuggetRangedDps = new float[] { 0.15f, 0.15f, 0.27f, 0.55f, 0.70f };

    // Camp Index
    private int m_CurrentCampIndex = 1001;
    // Group Index
    private int m_CurrentGroupIndex = 1001;
    // Force Complete Index Counter
    private int m_CurrentForceCompleteIndex = 1;
    //Object Counter
    private int m_CurrentObjectIndex = 1;
    //Area Counter
    private int m_CurrentAreaIndex = 1;

	private int m_MaxPopAllowed = 180;

    private int
    Core_MakeCampInArea( // Make camp in area
        int  playerID, 
        string  strFactoryUnit, 
        string strDeployUnit,
        float nStartDelay,
        float nSpawnInterval,
        string strTargetLoc,
        bool bForceArmy,
		Class cSpawnerClass,
		Area spawnArea,
		float nEdgeDist,
		float nClassDist,
        string strCampGrouping,
        float offsetX, /* (Default=0.0) */
        float offsetZ, /* (Default=0.0) */
        bool bRotate, /* (Default=false) */
		string strReqQuestVar, //(Default="")
		int MaintainCount = 0,
        int nPredefinedArmyID=-1
    )
    {
        // Function will fail if:
        // factory unit not specified
        // provided area var does not exist
        if ( spawnArea == null )
            return (-1);
        if (string.IsNullOrEmpty(strFactoryUnit))
            return (-1);

        // Declare Variables
        // Location for x/z using row column system used in the cliff placement options
        float positionX = 0.0f;
        float positionZ = 0.0f;
        // Name used for trigger, constraint, and army names
        string campName = "UtilsCA_CAMPA_";
        // Stores trigger location for dynamic camp
        string strTriggerLoc = null;

        int campMoveTrig = -1;
        int campLoopTrig = -1;
        int campSpawnTrig = -1;
        int campArmyID = -1;
        int armyDeploy = nPredefinedArmyID;
        if (nPredefinedArmyID == -1)
            armyDeploy = CreateArmy(playerID, campName + m_CurrentCampIndex + "_ARMY_DEPLOY");
        // Use objectdef instead of direct placement 
        ObjectDef campFactory = new ObjectDef(campName + m_CurrentCampIndex + "_FACTORY");
        campFactory.AddItem(strFactoryUnit, 1, 0.0f);
        campFactory.AddToClass(cSpawnerClass);

        if (nEdgeDist > 0)
        {
            Constraint c_EdgeConstraint = new EdgeDistanceConstraint(campName + m_CurrentCampIndex + "_EDGE", spawnArea, nEdgeDist);
            campFactory.AddConstraint(c_EdgeConstraint);
        }
        if (nClassDist > 0)
        {
            Constraint c_ClassConstraint = new ClassDistanceConstraint(campName + m_CurrentCampIndex + "_CLASS", cSpawnerClass, nClassDist);
            campFactory.AddConstraint(c_ClassConstraint);
        }
        campFactory.PlaceInArea(playerID, spawnArea, 1);
        GetUnitPosition(campFactory.GetUnitPlacedOfPlayer(playerID), out positionX, out positionZ);
        strTriggerLoc = GetTriggerLocationString(positionX, positionZ);
        campArmyID = CreateArmy(playerID, campName + m_CurrentCampIndex + "_ARMY_SPAWN");
        AddUnitsToArmy(playerID, campArmyID, campFactory.mID);
        // Deal with creating the camp grouping if passed
        if (!string.IsNullOrEmpty(strCampGrouping))
            UtilsAH_AddGrouping(playerID, strCampGrouping, positionX + offsetX, positionZ + offsetZ, campName, m_CurrentCampIndex, bRotate);
        // Deal with creating the moving trigger to attack target location
        if (!string.IsNullOrEmpty(strTargetLoc))
        {
	        if (bForceArmy)
            {
		        campLoopTrig = CreateTrigger(campName + m_CurrentCampIndex + "_TRIGGER_LOOP", false, false, true);
		        TriggerCondition_Timer(19.0f);
				//Aggressive Move
		        TriggerEffect_ArmyMove(playerID, armyDeploy, strTargetLoc, "true");
	        }
            campMoveTrig = CreateTrigger(campName + m_CurrentCampIndex + "_TRIGGER_MOVE", false, false);
			//Aggressive Move
            TriggerEffect_ArmyMove(playerID, armyDeploy, strTargetLoc, "true", campLoopTrig);
        }

        // Create spawn trigger, make it high priority, and set effects
        campSpawnTrig = CreateTrigger(campName + m_CurrentCampIndex + "_TRIGGER_SPAWN", true, false, true);
        TriggerCondition_Timer(nSpawnInterval);
        if (campArmyID > -1)
            TriggerCondition_ArmyDistanceToPoint(playerID, campArmyID, strTriggerLoc, "<", 10.0f);
         if (MaintainCount > 0)
             TriggerCondition_PlayerUnitCount(playerID, strDeployUnit, "<", MaintainCount);
        if (!string.IsNullOrEmpty(strReqQuestVar))
            TriggerCondition_QuestVarCheck(strReqQuestVar, "==", 0);
        TriggerCondition_PlayerPopulation(playerID, "<", m_MaxPopAllowed);
		TriggerCondition_QuestVarCheck("ATTACK_COMPLETE", "==", 0);
		TriggerEffect_ArmyDeploy(playerID, armyDeploy, strDeployUnit, strTriggerLoc, 1, "true");
        if (campMoveTrig > -1)
            TriggerEffect_FireEvent(campMoveTrig);

        // create start trigger if indicated
        if (nStartDelay > 0)
        {
            SetTriggerActive(false);
            CreateTrigger(campName + m_CurrentCampIndex + "_TRIGGER_START", true, false);

            TriggerCondition_Timer(nStartDelay);
            TriggerEffect_FireEvent(campSpawnTrig);
        }

        // increment camp counter
        m_CurrentCampIndex = m_CurrentCampIndex + 1;

        // return spawn trigger index, in case calling function wants to activate from elsewhere.
        return (campSpawnTrig);
    }

    /////////////////////////////////////////////////////////////////////////////
    // MakeCamp at a location
    //
    // This function does all the work of Camp Lite
    // Camp position will be located in dynamically spawning location if no
    //     valid location(iLocX/iLocZ) are passed. (0.0 - 1.0)
    //
    /////////////////////////////////////////////////////////////////////////////
    private int
    Core_MakeCampAtLoc(
        int playerID, 
        string strFactoryUnit, 
        string strDeployUnit,
        float nStartDelay,
        float nSpawnInterval,
        string strTargetLoc,
        bool bForceArmy,
        Class cSpawnerClass,
        float locX, //((-1) for random)
        float locZ, //((-1) for random)
        string strCampGrouping,
        float offsetX, /* (Default=0.0) */
        float offsetZ, /* (Default=0.0) */
        bool bRotate, /* (Default=false) */
        string strReqQuestVar,
		int MaintainCount,
        List<Constraint> factoryConstraints,
        float minFactoryDistance,
        float maxFactoryDistance,
		float nLoopDelay = 19.0f, /* (Default=19.0) */
        int nPredefinedArmyID = -1
    )
    {
        // Declare Variables
        // Location for x/z using row column system used in the cliff placement options
        float positionX = 0.0f;
        float positionZ = 0.0f;
        // Name used for trigger, constraint, and army names
        string campName = "UtilsCA_CAMPL_";
        // Stores trigger location for dynamic camp
        string strTriggerLoc = null;

        int campMoveTrig = -1;
        int campLoopTrig = -1;
        int campSpawnTrig = -1;
        int campArmyID = -1;
        int armyDeploy = nPredefinedArmyID;
        if (nPredefinedArmyID == -1)
            armyDeploy = CreateArmy(playerID, campName + m_CurrentCampIndex + "_ARMY_DEPLOY");
        // Dynamic spawn, create new individual constraints, and assign to needed vars.

        if (!string.IsNullOrEmpty(strFactoryUnit))
        {
            ObjectDef campFactory = new ObjectDef(campName + m_CurrentCampIndex + "_FACTORY");
            campFactory.AddItem(strFactoryUnit, 1, 0.0f);
            campFactory.SetMinDistance(minFactoryDistance);
            campFactory.SetMaxDistance(maxFactoryDistance);
            campFactory.AddToClass(cSpawnerClass);

            if ( factoryConstraints != null )
            {
                foreach (Constraint factoryConstraint in factoryConstraints)
                    campFactory.AddConstraint(factoryConstraint);
            }

            campFactory.PlaceAtLoc(playerID, locX, locZ, 1);
            GetUnitPosition(campFactory.GetUnitPlacedOfPlayer(playerID), out positionX, out positionZ);
            strTriggerLoc = GetTriggerLocationString(positionX, positionZ);

            campArmyID = CreateArmy(playerID, campName + m_CurrentCampIndex + "_ARMY_SPAWN");
            AddUnitsToArmy(playerID, campArmyID, campFactory.mID);
        }
        // Store trigger location using passed parameters
        else
        {
            positionX = XFractionToMeters(locX);
            positionZ = ZFractionToMeters(locZ);
            strTriggerLoc = GetTriggerLocationString(positionX, positionZ);
        }

        // Deal with creating the camp grouping if passed
        if (!string.IsNullOrEmpty(strCampGrouping))
            UtilsAH_AddGrouping(playerID, strCampGrouping, positionX + offsetX, positionZ + offsetZ, campName, m_CurrentCampIndex, bRotate);

        // Deal with creating the moving trigger to attack target location
        if (!string.IsNullOrEmpty(strTargetLoc))
        {
			if (bForceArmy)
			{
		        campLoopTrig = CreateTrigger(campName + m_CurrentCampIndex + "_TRIGGER_LOOP", false, false, true);
		        TriggerCondition_Timer(nLoopDelay);
				//Aggressive Move
		        TriggerEffect_ArmyMove(playerID, armyDeploy, strTargetLoc, "true");
			}
            campMoveTrig = CreateTrigger(campName + m_CurrentCampIndex + "_TRIGGER_MOVE", false, false);
            TriggerEffect_ArmyMove(playerID, armyDeploy, strTargetLoc, "true", campLoopTrig);
        }

        // Create spawn trigger, make it high priority, and set effects
        campSpawnTrig = CreateTrigger(campName + m_CurrentCampIndex + "_TRIGGER_SPAWN", true, false, true);
        if (nSpawnInterval <= 5)
        {
            SetTriggerPriority(4);
        }
        TriggerCondition_Timer(nSpawnInterval);
        if ( campArmyID > -1 )
            TriggerCondition_ArmyDistanceToPoint(playerID, campArmyID, strTriggerLoc, "<", 10.0f);
         if (MaintainCount > 0)
             TriggerCondition_PlayerUnitCount(playerID, strDeployUnit, "<", MaintainCount);
        if (!string.IsNullOrEmpty(strReqQuestVar))
            TriggerCondition_QuestVarCheck(strReqQuestVar, "==", 0);
        TriggerCondition_PlayerPopulation(playerID, "<", m_MaxPopAllowed);
        TriggerCondition_QuestVarCheck("ATTACK_COMPLETE", "==", 0);
        TriggerEffect_ArmyDeploy(playerID, armyDeploy, strDeployUnit, strTriggerLoc, 1, "true");
        if (campMoveTrig > -1)
            TriggerEffect_FireEvent(campMoveTrig);

        // create start trigger if indicated
        if (nStartDelay > 0)
        {
            SetTriggerActive(false);
            CreateTrigger(campName + m_CurrentCampIndex + "_TRIGGER_START", true, false);

            TriggerCondition_Timer(nStartDelay);
            TriggerEffect_FireEvent(campSpawnTrig);
        }
        // increment camp counter
        m_CurrentCampIndex = m_CurrentCampIndex + 1;
        // return spawn trigger index, in case calling function wants to activate from elsewhere.
        return (campSpawnTrig);
    }

    public override void Main()
    {
        // UtilsGT initialization, around the same time of LG_Player_Scaling_Function call.
        UtilsGT_PreInit();

		RandomMap.SetStatusText("", 0.01f);

        int playerNumberMiddleTarget = 48000;
		int numPlayerPerTeam = 2; // This is used for player spawns numbers
		if (string.Compare(questMapSize, "Small", true) == 0)
		{
			playerNumberMiddleTarget = 42000;
			numPlayerPerTeam = 1;
		}
		else if (string.Compare(questMapSize, "Large", true) == 0)
		{
			playerNumberMiddleTarget = 58000;
			numPlayerPerTeam = 4;
		}
        int mapSize = (int)(2.0 * Math.Sqrt(playerNumberMiddleTarget));
        Info("Map size=" + mapSize + "m x " + mapSize + "m");
        SetMapSize(mapSize, mapSize);

        // Pick our terrain
        int regionPicked = 1;//0:"Coast" 1:"Isles" 2:"Rocky"
        if (regionPicked == 0)
        {
            GetTerrain("Greek Coast");
        }
        else if (regionPicked == 1)
        {
            GetTerrain("Greek Isles");
        }
        else
        {
            GetTerrain("Greek Rocky");
        }

        InitializeAsWater(waterType, 5.0f, 2.0f);

        SetWorldCircleConstraint(true);


        //----------------------------
        // Create Map
        SetMapType("water");

        // Pick lighting
        int lightingRand = RandInt(0, 2);
        if (lightingRand == 0)
            SetLightingSet("Morning");
        else if (lightingRand == 1)
            SetLightingSet("Noon");
        else
            SetLightingSet("Evening");

        RandomMap.SetStatusText("", 0.1f);
        //---------------
        // Create Classes
        //---------------
        Class classPlayer = new Class("player");
        Class cliffClass = new Class("cliff");
        Class forestClass = new Class("forest");
        Class waterClass = new Class("Water");
        Class questTargetClass = new Class("questTargets");
        Class classIsland = new Class("Island");
        Class hillClass = new Class("hill");
        Class questAreaClass = new Class("Quest area");

        //--------------
        // Create Constraints
        //--------------
        Constraint allConstraint = new ClassDistanceConstraint("avoid all", Class.All, 2.0f);
        Constraint avoidwateranywater = new TerrainDistanceConstraint("avoid water", "Land", false, 3);
        Constraint landConstraint = new TerrainDistanceConstraint("land constraint", "Land", true, 10.0f);
        Constraint forestConstraint = new ClassDistanceConstraint("avoid forest", forestClass, 05.0f);
        Constraint playerConstraint = new ClassDistanceConstraint("keep away from the player", classPlayer, 15.0f);
        Constraint playerConstraintFar = new ClassDistanceConstraint("keep away from the player far", classPlayer, 30.0f);
        Constraint questTargetConstraint = new ClassDistanceConstraint("quest target constraint", questTargetClass, 05.0f);
        Constraint questTargetConstraintFar = new ClassDistanceConstraint("quest target constraint far", questTargetClass, 30.0f);
        Constraint islandConstraint = new ClassDistanceConstraint("avoid placed islands", classIsland, 25.0f);
        Constraint islandConstraintSmall = new ClassDistanceConstraint("avoid placed islands small", classIsland, 12.0f);
        Constraint cliffConstraint = new ClassDistanceConstraint("avoid cliffs", cliffClass, 05.0f);
        Constraint avoidQuestAreaConstraint = new ClassDistanceConstraint("avoid placed quest areas", questAreaClass, 15.0f);
        Constraint forestDist = new TypeDistanceConstraint("forest", "resource", 4.0f);
        Constraint hillVHill = new ClassDistanceConstraint("hill v hill", hillClass, 10.0f);
		Constraint forestVforest = new ClassDistanceConstraint("forest vs forest", forestClass, 40.0f);
        Constraint goldVgold = new TypeDistanceConstraint("gold vs gold", "MineGold", 75.0f);
        Constraint stoneVstone = new TypeDistanceConstraint("stone vs stone", "MineStone", 75.0f);
        Constraint deerVdeer = new TypeDistanceConstraint("deer vs deer", huntableType, 20.0f);
        Constraint deerVgold = new TypeDistanceConstraint("deer vs gold", "gold", 5.0f);
            deerVgold.SetBufferDistance(10.0f);
        Constraint deerVstone = new TypeDistanceConstraint("deer vs stone", "stone", 5.0f);
            deerVstone.SetBufferDistance(10.0f);
        Constraint deerVtree = new TypeDistanceConstraint("deer vs tree", "tree", 6.0f);
            deerVtree.SetBufferDistance(10.0f);
        Constraint fishVfish = new TypeDistanceConstraint("fish vs fish", "Resource_Fish", 30.0f);
        Constraint predatorVpred = new TypeDistanceConstraint("predator vs predator", predatorType, 80.0f);
        Constraint predatorVforest = new ClassDistanceConstraint("predator vs forest", forestClass, 10.0f);
        Constraint dangerousVdan = new TypeDistanceConstraint("dangerous vs dangerous", dangerousType, 60.0f);
        Constraint dangerousVforest = new ClassDistanceConstraint("dangerous vs forest", forestClass, 10.0f);
        Class classNugget1 = new Class("nugget");
        Constraint nugget1Player = new ClassDistanceConstraint("nugget vs player", classPlayer, 20.0f);
        Constraint nugget1VSelf = new ClassDistanceConstraint("nugget vs nugget", classNugget1, 20.0f);

        //--------------
        // Set up land masses
        //--------------
        RandomMap.SetStatusText("", 0.3f);

        // south island
        Area southIslandArea = new Area("south island");
        southIslandArea.SetSize(0.11f, 0.11f);
        southIslandArea.SetBaseHeight(3.0f);
        southIslandArea.SetMix(baseMix);
        southIslandArea.AddInfluenceSegment(0.0f, 0.15f, 0.15f, 0.0f);
        southIslandArea.SetLocation(0.04f, 0.24f);
        southIslandArea.SetMinBlobs(3);
        southIslandArea.SetMaxBlobs(5);
        southIslandArea.SetMinBlobDistance(5.0f);
        southIslandArea.SetMaxBlobDistance(15.0f);
        southIslandArea.SetCoherence(0.3f);
        southIslandArea.SetSmoothDistance(40);
        southIslandArea.AddToClass(classIsland);
        southIslandArea.SetObeyWorldCircleConstraint(false);
        southIslandArea.Build();

        // north island
        Area northIslandArea = new Area("north island");
        northIslandArea.SetSize(0.10f, 0.10f);
        northIslandArea.SetBaseHeight(4.0f);
        northIslandArea.SetMix(baseMix);
        northIslandArea.AddInfluenceSegment(1.0f, 0.85f, 0.85f, 1.0f);
        northIslandArea.SetLocation(0.80f, 0.80f);
        northIslandArea.SetMinBlobs(3);
        northIslandArea.SetMaxBlobs(5);
        northIslandArea.SetMinBlobDistance(10.0f);
        northIslandArea.SetMaxBlobDistance(20.0f);
        northIslandArea.SetCoherence(0.5f);
        northIslandArea.SetSmoothDistance(15);
        northIslandArea.AddToClass(classIsland);
        northIslandArea.SetObeyWorldCircleConstraint(false);
        northIslandArea.Build();

        // random island
        Area randomIslandArea = new Area("random island");
        float randomIslandSize = RandFloat(0.06f, 0.07f);
        randomIslandArea.SetSize(randomIslandSize, randomIslandSize);
        randomIslandArea.SetBaseHeight(3.0f);
        randomIslandArea.SetMix(baseMix);
        float questAreaBLocX = RandFloat(0.15f, 0.25f);
        float questAreaBLocZ = RandFloat(0.15f, 0.25f);
        randomIslandArea.SetLocation(0.04f, 0.60f);
        randomIslandArea.SetMinBlobs(3);
        randomIslandArea.SetMaxBlobs(5);
        randomIslandArea.SetMinBlobDistance(20.0f);
        randomIslandArea.SetMaxBlobDistance(30.0f);
        randomIslandArea.SetCoherence(0.3f);
        randomIslandArea.SetSmoothDistance(40);
        randomIslandArea.AddToClass(classIsland);
        randomIslandArea.SetObeyWorldCircleConstraint(false);
        randomIslandArea.Build();

        // southeast island
        Area southeastIslandArea = new Area("southeast island");
        southeastIslandArea.SetSize(0.07f, 0.07f);
        southeastIslandArea.SetBaseHeight(3.0f);
        southeastIslandArea.SetMix(baseMix);
        southeastIslandArea.AddInfluenceSegment(0.0f, 0.15f, 0.15f, 0.0f);
        southeastIslandArea.SetLocation(0.50f, 0.04f);
        southeastIslandArea.SetMinBlobs(3);
        southeastIslandArea.SetMaxBlobs(5);
        southeastIslandArea.SetMinBlobDistance(5.0f);
        southeastIslandArea.SetMaxBlobDistance(15.0f);
        southeastIslandArea.SetCoherence(0.3f);
        southeastIslandArea.SetSmoothDistance(40);
        southeastIslandArea.AddToClass(classIsland);
        southeastIslandArea.SetObeyWorldCircleConstraint(false);
        southeastIslandArea.Build();

        // player placement
        SetPlacementTeam(0);
        SetPlacementSection(0.57f, 0.68f);
        PlacePlayersCircular(0.38f, 0.38f, 0.0f);
        CreatePlayerAreas(classPlayer, 100, false);

        //--------------
        // Quest Areas
        //--------------
        RandomMap.SetStatusText("", 0.4f);

        // Quest Area A
        Area questAreaA = new Area("Quest_Area_A");
        questAreaA.SetQuest(true);
        questAreaA.SetSize(AreaTilesToFraction(20), AreaTilesToFraction(20));
        questAreaA.SetLocation(0.80f, 0.80f);
        questAreaA.SetCoherence(1.0f);
        questAreaA.AddToClass(questAreaClass);
        questAreaA.Build();

        // Quest Area B
        Area questAreaB = new Area("Quest_Area_B");
        questAreaB.SetQuest(true);
        questAreaB.SetSize(AreaTilesToFraction(20), AreaTilesToFraction(20));
        questAreaB.SetLocation(questAreaBLocX, questAreaBLocZ);
        questAreaB.SetCoherence(0.5f);
        questAreaB.AddToClass(questAreaClass);
        questAreaB.Build();

        // Quest Area E and Quest Area G
        bool agreedE = false;
        bool agreedG = false;
        int agreementLimit = 0;
        while ((agreedE != true || agreedG != true) && agreementLimit < 100)
        {
            if (agreedE != true)
            {
                Area questAreaE = new Area("Quest_Area_E");
                questAreaE.SetQuest(true);
                questAreaE.SetSize(AreaTilesToFraction(800), AreaTilesToFraction(800)); 
                questAreaE.SetLocation(0.5f, 0.5f);
                questAreaE.SetCoherence(1.0f);
                questAreaE.AddToClass(classPlayer);
                questAreaE.AddToClass(questAreaClass);
                questAreaE.AddConstraint(playerConstraint);
                questAreaE.AddConstraint(islandConstraintSmall);
                agreedE = questAreaE.Build();
            }

            if (agreedG != true)
            {
                Area questAreaG = new Area("Quest_Area_G");
                questAreaG.SetQuest(true);
                questAreaG.SetSize(AreaTilesToFraction(800), AreaTilesToFraction(800));
                questAreaG.SetLocation(0.8f, 0.4f);
                questAreaG.SetCoherence(1.0f);
                questAreaG.AddToClass(classPlayer);
                questAreaG.AddToClass(questAreaClass);
                questAreaG.AddConstraint(playerConstraint);
                questAreaG.AddConstraint(islandConstraintSmall);
                agreedG = questAreaG.Build();
            }

            agreementLimit++;
        }

        // Quest area C
        Area questAreaC = new Area("Quest_Area_C");
        questAreaC.SetQuest(true);
        questAreaC.SetSize(AreaTilesToFraction(800), AreaTilesToFraction(800)); 
        questAreaC.SetCoherence(1.0f);
        questAreaC.AddToClass(classIsland);
        questAreaC.AddToClass(questAreaClass);
        questAreaC.AddConstraint(playerConstraintFar);
        questAreaC.Build();

        // Quest Area D
        Area questAreaD = new Area("Quest_Area_D");
        questAreaD.SetQuest(true);
        questAreaD.SetSize(AreaTilesToFraction(800), AreaTilesToFraction(800)); 
        questAreaD.SetCoherence(1.0f);
        questAreaD.AddToClass(classIsland);
        questAreaD.AddToClass(questAreaClass);
        questAreaD.AddConstraint(playerConstraintFar);
        questAreaD.Build();

        // Quest Area F
        Area questAreaF = new Area("Quest_Area_F");
        questAreaF.SetQuest(true);
        questAreaF.SetSize(AreaTilesToFraction(800), AreaTilesToFraction(800)); 
        questAreaF.SetCoherence(1.0f);
        questAreaF.SetLocation(0.5f, 0.9f);
        questAreaF.AddToClass(questAreaClass);
        questAreaF.AddConstraint(playerConstraintFar);
        questAreaF.Build();

        // Place Quest Target: 
        AddQuestTargetConstraint("Quest_Area_A", avoidwateranywater);
        AddQuestTargetConstraint("Quest_Area_B", avoidwateranywater);
        PlaceExternalObjects(questTargetClass, 0.0f);

        //--------------
        // Create Water Bodies
        // The bodies aren't really created, since the map is initialized to Water.
        //--------------
        UtilsGT_Init();
        RandomMap.SetStatusText("", 0.5f);

        // Add small islands each of which is surrounded by bodies of water.
        {
            int numSmallIslands = RandInt(9, 12);
            int numConsecutiveLandFailures = 0;
            for (int i = 0; i < numSmallIslands; i++)
            {
                Area smallIslandArea = new Area("small islands" + i);
                smallIslandArea.SetWarnFailure(false);
                smallIslandArea.SetSize(AreaTilesToFraction(250), AreaTilesToFraction(320)); 
                smallIslandArea.SetBaseHeight(4.0f);
                smallIslandArea.SetMix(baseMix);
                smallIslandArea.SetMinBlobs(2);
                smallIslandArea.SetMaxBlobs(4);
                smallIslandArea.SetMinBlobDistance(5.0f);
                smallIslandArea.SetMaxBlobDistance(20.0f);
                smallIslandArea.SetCoherence(0.3f);
                smallIslandArea.SetSmoothDistance(25);
                smallIslandArea.AddToClass(classIsland);
                smallIslandArea.AddConstraint(allConstraint);
                smallIslandArea.AddConstraint(islandConstraintSmall);
                smallIslandArea.AddConstraint(avoidQuestAreaConstraint);
                smallIslandArea.AddConstraint(questTargetConstraint);
                smallIslandArea.AddConstraint(playerConstraintFar);
                if (smallIslandArea.Build() == false)
                {
                    // Failed to fit the area on the map
                    numConsecutiveLandFailures = numConsecutiveLandFailures + 1;
                    if (numConsecutiveLandFailures < 5)
                    {
                        continue;
                    }
                    else
                    {
                        break;
                    }
                }
                else
                {
                    numConsecutiveLandFailures = 0;
                }
            }
        }

        //
        // classHill_big rms
        //
        {
            for (int itr = 0; itr < 20; ++itr)
            {
                Area hillArea = new Area("hill" + itr);
                int hillSize = RandInt(150, 300);
                float hSizeFraction = AreaTilesToFraction(hillSize);
                hillArea.SetSize(hSizeFraction, hSizeFraction);
                hillArea.SetCoherence(RandFloat(0.5f, 0.9f));
                hillArea.SetSmoothDistance(RandInt(5, 10));
                float maxHillHeight = 2.0f + (2.0f * (hillSize - 150) / (300 - 150));
                float baseHeight = RandFloat(2.0f, maxHillHeight);
                hillArea.SetBaseHeight(baseHeight);
                hillArea.SetElevationType(ElevationType.ElevationNone);
                hillArea.SetElevationEdgeFalloffDist(6.0f);
                hillArea.SetElevationRelative(true);
                hillArea.SetHeightBlend(2);
                hillArea.SetWarnFailure(false);
                hillArea.AddConstraint(hillVHill);
                hillArea.AddConstraint(avoidwateranywater);
                hillArea.AddConstraint(questTargetConstraint);
                hillArea.AddToClass(hillClass);
                hillArea.Build();
            }
        }
        RandomMap.SetStatusText("", 0.6f);

        // wild forests
        {
            int numWildForests = 20;
            int numConsecutiveLandFailures = 0;
            for (int i = 0; i < numWildForests; ++i)
            {
                Area wildForestArea = new Area("forest" + i);
                wildForestArea.SetWarnFailure(false);
                wildForestArea.SetSize(AreaTilesToFraction(150), AreaTilesToFraction(250)); 
                wildForestArea.SetForestType(forestType);
                wildForestArea.SetForestDensity(0.6f);
                wildForestArea.SetForestClumpiness(0.4f);
                wildForestArea.SetForestUnderbrush(0.0f);
                wildForestArea.SetMinBlobs(2);
                wildForestArea.SetMaxBlobs(4);
                wildForestArea.SetMinBlobDistance(5.0f);
                wildForestArea.SetMaxBlobDistance(20.0f);
                wildForestArea.SetCoherence(0.5f);
                wildForestArea.SetSmoothDistance(5);
                wildForestArea.AddToClass(forestClass);
                wildForestArea.AddConstraint(allConstraint);
                wildForestArea.AddConstraint(avoidwateranywater);
                wildForestArea.AddConstraint(cliffConstraint);
                wildForestArea.AddConstraint(forestVforest);
                wildForestArea.AddConstraint(forestDist);
                wildForestArea.AddConstraint(questTargetConstraint);
                if (wildForestArea.Build() == false)
                {
                    numConsecutiveLandFailures = numConsecutiveLandFailures + 1;
                    if (numConsecutiveLandFailures < 10)
                    {
                        continue;
                    }
                    else
                    {
                        break;
                    }
                }
                else
                {
                    numConsecutiveLandFailures = 0;
                }
            }
        }
        RandomMap.SetStatusText("", 0.7f);

        //
        // classGoldMineResource rms
        //
        //gold
        int numGoldMines = 5 * cNumberNonGaiaPlayers;
        ObjectDef goldMinesObj = new ObjectDef("GoldMine");
        goldMinesObj.AddItem("MineGold", 1, 0.0f);
        goldMinesObj.SetMinDistance(0.0f);
        goldMinesObj.SetMaxDistance(XFractionToMeters(0.5f));
        goldMinesObj.AddConstraint(allConstraint);
        goldMinesObj.AddConstraint(avoidwateranywater);
        goldMinesObj.AddConstraint(cliffConstraint);
        goldMinesObj.AddConstraint(questTargetConstraint);
        goldMinesObj.AddConstraint(goldVgold);
        goldMinesObj.PlaceAtLoc(0, 0.5f, 0.5f, numGoldMines);

        //stone
        int numStoneMines = 5 * cNumberNonGaiaPlayers;
        ObjectDef stoneMinesObj = new ObjectDef("StoneMine");
        stoneMinesObj.AddItem("MineStone", 1, 0.0f);
        stoneMinesObj.SetMinDistance(0.0f);
        stoneMinesObj.SetMaxDistance(XFractionToMeters(0.5f));
        stoneMinesObj.AddConstraint(allConstraint);
        stoneMinesObj.AddConstraint(avoidwateranywater);
        stoneMinesObj.AddConstraint(cliffConstraint);
        stoneMinesObj.AddConstraint(questTargetConstraint);
        stoneMinesObj.AddConstraint(stoneVstone);
        stoneMinesObj.PlaceAtLoc(0, 0.5f, 0.5f, numStoneMines);

        RandomMap.SetStatusText("", 0.8f);

        // Deer
        {
            int numDeer = RandInt(4, 6);
            for (int itr = 1; itr < 5 * cNumberPlayers; ++itr)
            {
                GenericHuntingArea area = new GenericHuntingArea(region, huntableType, numDeer);
                area.MainArea.AddConstraint(questTargetConstraint);
                area.MainArea.AddConstraint(avoidwateranywater);
                area.MainArea.AddConstraint(deerVdeer);
                area.MainArea.AddConstraint(deerVgold);
                area.MainArea.AddConstraint(deerVstone);
                area.MainArea.AddConstraint(deerVtree);
                area.Place();
            }
        }

        // Predator1
        {
            int numPredators = -1;
            ObjectDef predatorObj = new ObjectDef("predator");
            numPredators = RandInt(1, suggestedPredatorNum);
            predatorObj.AddItem(predatorType, numPredators, 4.0f);
            predatorObj.SetMinDistance(0.0f);
            predatorObj.SetMaxDistance(XFractionToMeters(0.5f));
            predatorObj.AddConstraint(allConstraint);
            predatorObj.AddConstraint(avoidwateranywater);
            predatorObj.AddConstraint(predatorVpred);
            predatorObj.AddConstraint(predatorVforest);
            predatorObj.AddConstraint(playerConstraintFar);
            predatorObj.AddConstraint(questTargetConstraintFar);
            predatorObj.PlaceAtLoc(0, 0.5f, 0.5f, 2 * numPlayerPerTeam);
        }

        // Dangerous
        {
            ObjectDef dangerousObj = new ObjectDef("dangerous");
            dangerousObj.AddItem(dangerousType, suggestedDangerousTypeNum, 4.0f);
            dangerousObj.SetMinDistance(0.0f);
            dangerousObj.SetMaxDistance(XFractionToMeters(0.5f));
            dangerousObj.AddConstraint(allConstraint);
            dangerousObj.AddConstraint(avoidwateranywater);
            dangerousObj.AddConstraint(dangerousVdan);
            dangerousObj.AddConstraint(dangerousVforest);
            dangerousObj.AddConstraint(questTargetConstraint);
            for(int itr=1;  itr < 3 * numPlayerPerTeam; ++itr)
            {
                dangerousObj.PlaceAtLoc(0, 0.5f, 0.5f, 1);  // Super-slow to place as a group for some reason.
            }
        }

        // stragglerTrees
        ObjectDef stragglerTreesObj = new ObjectDef("StragglerTree");
        stragglerTreesObj.AddItem(stragglerTreeType, 4, 4.0f);
        stragglerTreesObj.SetMinDistance(0.15f);
        stragglerTreesObj.SetMaxDistance(XFractionToMeters(0.5f));
        stragglerTreesObj.AddConstraint(allConstraint);
        stragglerTreesObj.AddConstraint(avoidwateranywater);
        stragglerTreesObj.AddConstraint(questTargetConstraint);
        stragglerTreesObj.PlaceAtLoc(0, 0.5f, 0.5f, 15);

        // fish
        ObjectDef fishObj = new ObjectDef("fish");
        fishObj.AddItem(fishType, 1, 0.0f);
        fishObj.SetMinDistance(0.0f);
        fishObj.SetMaxDistance(XFractionToMeters(0.5f));
        fishObj.AddConstraint(fishVfish);
        fishObj.AddConstraint(landConstraint);
        fishObj.PlaceAtLoc(0, 0.5f, 0.5f, 10 * numPlayerPerTeam);

        // relics
        int numRelics = RandInt(4, 7);
        for (int itr = 0; itr < numRelics; ++itr)
        {
            Nugget nugget = new Nugget(itr);
            if (nugget.IsValid())
            {
                nugget.SetMinDistance(0.0f);
                nugget.SetMaxDistance(XFractionToMeters(0.5f));
                nugget.AddToClass(classNugget1);
                nugget.AddConstraint(nugget1Player);
                nugget.AddConstraint(avoidwateranywater);
                nugget.AddConstraint(forestConstraint);
                nugget.AddConstraint(nugget1VSelf);
                nugget.AddConstraint(questTargetConstraint);
                nugget.PlaceAtLoc(0, 0.5f, 0.5f, 1);
            }
        }

        RandomMap.SetStatusText("", 1.0f);
    }
}
