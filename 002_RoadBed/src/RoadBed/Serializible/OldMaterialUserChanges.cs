/*
 * Gives each material property its own bit, so that a set of properties fits in one 64-bit value;
 * sets combine with bitwise OR, so Name | Gamma is 5.
 */
using System.Reflection;

namespace RoadBed.Serializible
{
    [Obfuscation(ApplyToMembers = true, Exclude = true, StripAfterObfuscation = false)]
    internal enum OldMaterialUserChanges : long
    {
        /// <summary>
        /// None has no bits set, so it stands for the empty set and cannot be detected with an AND
        /// test.
        /// </summary>
        None = 0L,
        Name = 1L,
        Description = 2L,
        Gamma = 4L,
        StrengthReductionFactor = 8L,
        EDeflect = 16L,
        EBend = 32L,
        Modulus = 64L,
        ReferenceRadius = 128L,
        EDispl = 256L,
        EStatic = 512L,
        BackToBack = 1024L,
        LargeSandKd = 2048L,
        AverageSandKd = 4096L,
        MinorSandKd = 8192L,
        OtherKd = 16384L,
        UseSimpleKd = 32768L,
        SimpleKd = 65536L,
        UnitWeight = 131072L,
        Cohesion = 262144L,
        CnStatic = 524288L,
        Phi = 1048576L,
        PhiStatic = 2097152L,
        LinkedGroundType = 4194304L,
        NotLinkedGroundType = 8388608L,
        SandType = 16777216L,
        Fortified = 33554432L,
        GeosyntheticType = 67108864L,
        StoneType = 134217728L,
        UseAsphaltReinforce = 268435456L,
        ActiveEarthPressure = 536870912L,
        PassiveEarthPressure = 1073741824L,
        /// <summary>
        /// Hatch is 2^31, which is already above int.MaxValue, so the underlying type must be long.
        /// </summary>
        Hatch = 2147483648L,
        FractionPercent = 4294967296L,
        ElasticRatio = 8589934592L,
        UseEr = 17179869184L,
        TensarMark = 34359738368L,
        StabilizedE = 68719476736L,
        StabilizedPhi = 137438953472L,
        StabilizedPhiSt = 274877906944L,
        /// <summary>
        /// StabilizedCn jumps to 2^43, which leaves bits 39 to 42 unassigned.
        /// </summary>
        StabilizedCn = 8796093022208L,
        StabilizedCnSt = 17592186044416L,
        FortifiedE = 35184372088832L,
        FortifiedH = 70368744177664L,
        FortifiedReason = 140737488355328L,
        FullStabilized = 281474976710656L,
        FortifyByOrganicBinder = 562949953421312L
    }
}
