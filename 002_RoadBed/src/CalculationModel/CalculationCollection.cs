/*
 * Keeps an ordered set of check groups, gives them display names from a table the subclass
 * supplies, and evaluates each group against a calculation result. The subclass provides the
 * groups, a flat name table and a list of names that are always shown. Each criterion in a group
 * points into the name table by its Index, so every Index must be a valid position in
 * CalculationOrder. A group's enabled flag is its only mutable state. It decides both which names
 * are listed and whether TryEvaluate checks anything.
 */
namespace CalculationModel
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Представляет порядок выполнения проверок. 
    /// </summary>
    [System.Reflection.DefaultMember("Item")]
    internal abstract class CalculationCollection
    {
        private const int StandardCheckCount = 6;

        /// <summary>
        /// Массив проверок
        /// </summary>
        private CalculationGroup[] groups;

        protected abstract CalculationGroup[] CreateCalculations();

        /// <summary>
        /// Возвращает имена основных расчетов (сверх проверок), разбитых на секции
        /// </summary>
        protected abstract string[] CalculationOrder { get; }

        /// <summary>
        /// Возвращает индексы проверок, которые должны быть всегда включены
        /// </summary>
        protected abstract int[] AlwaysIncludedCalculation { get; }

        /// <summary>
        /// CreateCalculations is called from the base constructor, before the derived constructor
        /// body runs, so an override can rely only on static data or field initializers. The group
        /// array does not change after this point.
        /// </summary>
        public CalculationCollection()
        {
            groups = CreateCalculations();
        }

        public CalculationGroup GetCalculation(int index)
        {
            return groups[index];
        }

        public CalculationGroup FindCalculation(string name)
        {
            int i = IndexOfCalculation(name);
            return i < 0 ? null : groups[i];
        }

        /// <summary>
        /// Returns the position of the first group with any criterion whose table name matches,
        /// ignoring case. It returns -1 when nothing matches, a null name included. With the
        /// standard list, "layer by layer calculation" matches s_CalculationOrder[6], the second
        /// criterion of group 2, so the result is 2.
        /// </summary>
        public int IndexOfCalculation(string name)
        {
            string[] order = CalculationOrder;
            for (int i = 0; i < groups.Length; ++i)
            {
                CalculationGroup check = groups[i];
                for (int j = 0; j < check.GetCriteria().Length; ++j)
                    if (order[check.GetCriteria()[j].Index].Equals(name, StringComparison.InvariantCultureIgnoreCase))
                        return i;
            }

            return -1;
        }

        /// <summary>
        /// The name comes from the group's first criterion only, so a group with an empty criteria
        /// array throws here. For group 2 of the standard list that criterion has Index 5, giving
        /// s_CalculationOrder[5].
        /// </summary>
        public string GetCalculationName(int index)
        {
            CalculationGroup check = groups[index];
            string temp = CalculationOrder[check.GetCriteria()[0].Index];
            return temp;
        }

        /// <summary>
        /// Builds the list in three parts: non-negative AlwaysIncludedCalculation entries first,
        /// then every criterion name of each enabled group in group order, then the negated
        /// negative entries. With {0,1,2,-11} and only group 2 disabled, the result is the names at
        /// 0, 1, 2, 3, 4, 9, 10 and 11. Index 0 can only lead, since -0 is 0.
        /// </summary>
        public string[] GetEnabledCalculationNames()
        {
            string[] catagories = CalculationOrder;
            int[] alwaysIncluded = AlwaysIncludedCalculation;
            List<string> sections = new List<string>();
            var always = new List<int>();
            for (int i = 0; i < alwaysIncluded.Length; ++i)
            {
                int calcIdx = alwaysIncluded[i];
                if (calcIdx < 0)
                    always.Add(-calcIdx);
                else
                    sections.Add(catagories[calcIdx]);
            }

            for (int i = 0; i < groups.Length; ++i)
            {
                CalculationGroup check = groups[i];
                if (!check.IsEnabled())
                    continue;

                for (int j = 0; j < check.GetCriteria().Length; ++j)
                    sections.Add(catagories[check.GetCriteria()[j].Index]);
            }

            for (int i = 0; i < always.Count; ++i)
                sections.Add(catagories[always[i]]);

            return sections.ToArray();
        }

        /// <summary>
        /// Возвращает количество стандартных проверок
        /// </summary>
        public int GetCount()
        {
            return groups.Length;
        }

        /// <summary>
        /// A named check holding its criteria, an enabled flag, a limit value and the fallback
        /// status text TryEvaluate reports. Both constructors start from enabled, zero limit, no
        /// criteria and the done status, then take the caller's values; the second also replaces
        /// the fallback status.
        /// </summary>
        public class CalculationGroup
        {
            private string name;
            private bool enabled;
            private int limit;
            private CalculationCriterion[] criteria;
            private string status;

            public CalculationGroup(string name, bool enabled, int limit, params CalculationCriterion[] calcs)
            {
                this.enabled = true;
                this.limit = 0;
                criteria = null;
                status = RoadBed.Properties.Resources.sStatusCalcedDone;

                this.name = name;
                this.limit = limit;
                this.enabled = enabled;
                criteria = calcs;
            }

            public CalculationGroup(string name, bool enabled, int limit, string status, params CalculationCriterion[] calcs)
            {
                this.enabled = true;
                this.limit = 0;
                criteria = null;
                this.status = RoadBed.Properties.Resources.sStatusCalcedDone;

                this.name = name;
                this.limit = limit;
                this.enabled = enabled;
                criteria = calcs;
                this.status = status;
            }


            /// <summary>
            /// Возвращает или устаналвивает имя проверки
            /// </summary>
            public string GetName()
            {
                return name;
            }

            /// <summary>
            /// Возвращает или устаналвивает маску проверки
            /// </summary>
            public int GetLimit()
            {
                return limit;
            }

            /// <summary>
            /// Возвращает значение, определяющее, будет ли производиться проверка во время выполнения позиции расчета
            /// </summary>
            public bool IsEnabled()
            {
                return enabled;
            }

            /// <summary>
            /// Устанавливает или возвращает значение, определяющее, будет ли производиться проверка во время выполнения позиции расчета
            /// </summary>
            public void SetEnabled(bool value)
            {
                enabled = value;
            }

            /// <summary>
            /// Возвращает расчеты проверки
            /// </summary>
            internal CalculationCriterion[] GetCriteria()
            {
                return criteria;
            }

            /// <summary>
            /// Returns true only when a criterion's EnabledKey reads false, and a missing key
            /// counts as false. Status is then the calculation-error text if that criterion's value
            /// key exists, otherwise the wrong text. If nothing fails it returns false, with the
            /// break status when every value key was present and the group's own status otherwise.
            /// A disabled group returns false with the disabled status and reads nothing.
            /// </summary>
            public bool TryEvaluate(RoadBed.FoundationClasses.CalculationResult result, out string status)
            {
                if (IsEnabled())
                {
                    int d = 0;
                    for (int i = 0; i < criteria.Length; ++i)
                    {
                        bool hasValue;
                        CalculationCriterion setting = criteria[i];
                        hasValue = result.HasValue(setting.ValueKey);
                        // Example: all four drainage criteria pass but only three value keys
                        // exist, so d ends at 3, not 4, and the group's own status is used. An
                        // empty criteria array gives 0 == 0 and so the break status.
                        if (hasValue) ++d;
                        if (!result.GetValue<bool>(setting.EnabledKey, false))
                        {
                            status = hasValue ? RoadBed.Properties.Resources.sStatusCalcedCalculationError : RoadBed.Properties.Resources.sStatusCalcedWrong;
                            return true;
                        }
                    }

                    status = d == criteria.Length ? RoadBed.Properties.Resources.sStatusCalcedBreak : this.status;
                    return false;
                }

                status = RoadBed.Properties.Resources.sStatusCalcedDisabled;
                return false;
            }
        }

        /// <summary>
        /// Index locates the criterion's display name in CalculationOrder, EnabledKey names the
        /// bool result read as pass or fail, and ValueKey names the value whose mere presence is
        /// tested.
        /// </summary>
        public struct CalculationCriterion
        {
            public int Index;
            public string EnabledKey;
            public string ValueKey;
        }
    }
}
