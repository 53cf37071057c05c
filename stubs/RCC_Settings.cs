// Stand-in for the car controller's settings asset (RCC_Settings): the two steering choices that
// GameStat sets, on one shared instance.
public class RCC_Settings {
	public static readonly RCC_Settings instance = new RCC_Settings ();

	public bool useAccelerometerForSteering;
	public bool useSteeringWheelForSteering;
}
