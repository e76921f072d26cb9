namespace Mix.Tool.Dynamics.Design
{
    /// <summary>
    /// A document (a node or a whole model) whose physics is designed through a Basic object over
    /// its bounding boxes.
    /// </summary>
    public interface IBasicDocument
    {
        BoundingBoxCollection BoundingBoxes { get; }
        Basic DynamicsDesigner { get; }
    }

    /// <summary>
    /// A map model whose collision is designed as a terrain.
    /// </summary>
    public interface ITerrainDocument
    {
        Terrain DynamicsDesigner { get; }
    }

    /// <summary>
    /// An object that runs in a physics world.
    /// </summary>
    public interface ISimulator
    {
        World World { get; set; }
        SimulationMode SimulationMode { get; set; }
    }

    public enum SimulationMode
    {
        Stop,
        Stand,
        Ragdoll,
    }

    public enum BasicChildType
    {
        Collider,
        Sensor,
    }

    public enum BasicChildStatus
    {
        Default,
        Static,
        Kinematic,
    }

    [System.Flags]
    public enum RotationAxisFlags
    {
        None = 0,
        X = 1,
        Y = 2,
        Z = 4,
    }

    public enum TerrainStatus
    {
        Destroyed,
        Importing,
        Available,
    }
}
