/*
 * Enumerates twelve effect kinds, numbered implicitly from zero in declaration order.
 */
using UnityEngine;

public enum F3DFXType
{
	Vulcan,
	SoloGun,
	Sniper,
	ShotGun,
	Seeker,
	RailGun,
	PlasmaGun,
	PlasmaBeam,
	PlasmaBeamHeavy,
	LightningGun,
	FlameRed,
	LaserImpulse,
}
