/*
 * Abstract base that requires every derived class to supply a read-only string Handle; the
 * protected constructor allows creation only through subclasses.
 */
using System.Runtime.CompilerServices;

namespace RoadBed.FoundationClasses
{
    // Объект с записью в журнале 
    public abstract class HandledObject
    {
        #region Управление (Public)

        // Получить обработчик (запись)
        public abstract string Handle
        {
            get;
        }

        #endregion

        #region Конструктор (Public)

        // Конструктор
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected HandledObject()
        {
        }    

        #endregion
    }
}
