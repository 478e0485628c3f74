/*
 * Writes a circle entity under type code 18 as its centre point and radius, followed by zero
 * thickness and the default extrusion.
 */
using System.Runtime.CompilerServices;
using BitStreams;
using EntityCodecs;
using Elvora.Dwg.Entities;

namespace App.Dwg.Circles;

internal class CircleWriter : EntityWriter
{
	public static readonly CircleWriter Instance = new CircleWriter();

	[MethodImpl(MethodImplOptions.NoInlining)]
	protected override void WriteEntityData(DwgEntity entity, BitWriter writer)
	{
		DwgCircle dwgCircle = (DwgCircle)entity;
		writer.WritePoint3D(dwgCircle.Center);
		writer.WriteBitDouble(dwgCircle.Radius);
		writer.WriteThickness(0.0);
		writer.WriteDefaultExtrusion();
	}

	public override short Type => 18;
}
