namespace ReductionFactorUi
{
   // Constructor the control's other half lacks (the SP37 loading pages and factor dialog create
   // it): it builds the designer's controls.
   internal partial class ReductionFactorEditor
   {
      public ReductionFactorEditor()
      {
         InitializeComponent();
      }
   }
}
