using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;
using RoadBed.Calculations.Properties;
using RoadBed.FoundationClasses;

namespace RoadBed.Calculations.Materials
{
    // Материал слоя дорожной одежды
    public abstract class Material : HandledObject
    {
        #region Константы (Public)

        // Ключ параметра слоя: слой дренирует (фракция 17-63 мм, фильтрующая).
        // MaterialParametersLayer.Contains(GranularFraction17_63Filtering) и Contains(15) - одна и та же проверка.
        public const int GranularFraction17_63Filtering = 15;

        #endregion

        #region Управление (Public)

        public override string Handle
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return m_Handle;
            }
        }

        // Копия материала под новым обработчиком
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Material Clone(string handle)
        {
            // MemberwiseClone copies only references, so the copy would share the change list and
            // every value table with the source. The next three lines give it its own handle, list
            // and arrays.
            Material material = (Material)MemberwiseClone();
            material.m_Handle = handle;
            material.m_UserChanges = new List<string>(m_UserChanges);
            material.CopyArrays();
            return material;
        }

        // Принять значения другого материала того же вида (обработчик остаётся своим)
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Assign(Material material)
        {
            // Only the exact same runtime type is accepted; a base or derived instance throws. The
            // field walk below assumes both objects declare the same fields.
            if (material == null || material.GetType() != GetType())
                throw new ArgumentException();

            string handle = m_Handle;
            // Each level is scanned with DeclaredOnly, which is what reaches its private fields,
            // including auto-property backing fields. The loop stops before HandledObject, so
            // fields declared there are not copied.
            for (Type type = GetType(); type != typeof(HandledObject); type = type.BaseType)
            {
                foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly))
                    field.SetValue(this, field.GetValue(material));
            }
            // The walk also copied the source's m_Handle and its list reference. Restore this
            // object's handle and give it a separate list.
            m_Handle = handle;
            m_UserChanges = new List<string>(material.m_UserChanges);
            // Arrays were copied by reference above; without this step both materials would edit
            // the same tables.
            CopyArrays();
        }

        // Таблицы значений у копии свои
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CopyArrays()
        {
            // Stops at Material, which declares no arrays, so only subclass fields are scanned.
            // Array.Clone is shallow, but the elements are doubles, so even multi-dimensional
            // tables such as Edeform end up fully separate.
            for (Type type = GetType(); type != typeof(Material); type = type.BaseType)
            {
                foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly))
                {
                    Array array = field.GetValue(this) as Array;
                    if (array != null)
                        field.SetValue(this, array.Clone());
                }
            }
        }

        // Имя ослабленного (заменяемого) грунта
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string WeakName(string name, bool weak)
        {
            if (!weak)
                return name;
            // With weak set, the result is the name, one space, then the resource suffix.
            // Otherwise the name comes back unchanged, including null.
            return name + " " + Resources.sWeakMaterialSuffix;
        }

        // Материал с постоянной толщиной слоя (геосинтетика лежит прослойкой нулевой толщины)
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool HasFixedHeight(Material material, ref double height)
        {
            // height is written only for geosynthetics. For any other material it keeps the
            // caller's value and the result is false.
            if (material is RoadBedGeosynthetics)
            {
                height = 0.0;
                return true;
            }

            return false;
        }

        // Грунт, полностью закрытый для воды (укреплён на всю толщину), дренирования не даёт
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool DrainageFullWeak(Material material)
        {
            // Every FullStabilized bit must be set. Null, or any material that is not linked
            // ground, gives false.
            RoadBedLinkedGround ground = material as RoadBedLinkedGround;
            return ground != null &&
                (ground.Options & RoadBedLinkedGround.Option.FullStabilized) == RoadBedLinkedGround.Option.FullStabilized;
        }

        #endregion

        #region Свойства (Public)

        public string Name { get; set; }
        public string Description { get; set; }
        // Путь в библиотеке материалов
        public string Path { get; set; }
        // Имя штриховки
        public string Hatch { get; set; }

        // Имена свойств, изменённых пользователем
        public List<string> UserChanges
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // This is the live list, not a copy, so callers change it in place. Clone and
                // Assign give each material its own list.
                return m_UserChanges;
            }
        }

        // Модули упругости, МПа
        public double Edeflect { get; set; }
        public double Edispl { get; set; }
        public double Estatic { get; set; }
        public double Er { get; set; }
        public double SimpleEbend { get; set; }
        public double SimpleEdeflect { get; set; }
        public double SimpleEstatic { get; set; }
        public double CustomEdeform { get; set; }
        public double CustomEdispl { get; set; }
        public double CustomEdeflect { get; set; }
        public double CustomEstatic { get; set; }

        // Прочностные характеристики
        public double Phi_static { get; set; }
        public double Cn_static { get; set; }
        public double SimplePhi { get; set; }
        public double SimpleCn { get; set; }
        public double SimpleWtab { get; set; }
        public double Gamma { get; set; }
        public double R0 { get; set; }
        public double Alpha { get; set; }
        public double M { get; set; }
        public double Btb { get; set; }
        public double SimpleLambda { get; set; }
        public double StrengthReductionFactor { get; set; }

        // Укрепление и стабилизация
        public double StabilizedE { get; set; }
        public double StabilizedCn { get; set; }
        public double StabilizedPhi { get; set; }
        public double StabilizedCnSt { get; set; }
        public double StabilizedPhiSt { get; set; }
        public double FortifiedE { get; set; }
        public double FortifiedH { get; set; }
        public string FortifiedReason { get; set; }
        public bool FortifyByOrganicBinder { get; set; }

        // Геосинтетика
        public double SimpleKa { get; set; }
        public double SimpleKnp { get; set; }
        public double SimpleKd { get; set; }
        public double LargeSandKd { get; set; }
        public double AverageSandKd { get; set; }
        public double MinorSandKd { get; set; }
        public double OtherKd { get; set; }
        public double FiltrationFactor { get; set; }
        public double FractionPercent { get; set; }

        // Армирование
        public double ArmatureDiameter { get; set; }
        public double ArmatureE { get; set; }
        public double ArmatureRs { get; set; }
        public double ArmatureProtect { get; set; }
        public double ArmatureMu { get; set; }

        #endregion

        #region Конструктор (Public)

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected Material(string handle)
        {
            // String properties start as empty strings, not null.
            m_Handle = handle;
            m_UserChanges = new List<string>();
            Name = string.Empty;
            Description = string.Empty;
            Path = string.Empty;
            Hatch = string.Empty;
            FortifiedReason = string.Empty;
        }

        #endregion

        #region Переменные (Private)

        private string m_Handle;
        private List<string> m_UserChanges;

        #endregion
    }
}
