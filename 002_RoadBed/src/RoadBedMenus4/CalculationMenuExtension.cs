/*
 * Adds road-pavement commands to menus built by the StoredFrameEditor base and runs the chosen
 * calculations for the open CalculationSession. PrepareMenu first lets the base class fill the
 * menu, then, by the menu key, adds either an auto-fill command plus one item per calculation
 * kind, or a library submenu for loadings, reduction factors and materials. Each calculation item
 * commits the stored editor frames and only then passes a list of calculation names and a report
 * type to RunCalculation. RunCalculation copies the session's layers into the general calculation,
 * executes the calculations and shows either the errors or a report. Library edits end in the
 * overridable Update hooks.
 */
using App.Materials2;
using App.Preferences;
using App.Reports3;
using Bootstrap;
using Calculations.Sessions;
using Documents;
using Editors3;
using GeneralCalculationEditors;
using LayerSolver;
using LoadingEditors;
using LoadingSelection;
using Localization;
using Messages;
using ReductionFactorsUi2;
using RoadBedDialogs;
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Xml.Serialization;
using RoadBed.Calculations;
using RoadBed.Calculations.Construction;
using RoadBed.Calculations.Loadings;
using RoadBed.Calculations.Materials;
using RoadBed.Dialogs2;
using RoadBed.FoundationClasses;

namespace RoadBedMenus4
{
	/// <summary>
	/// Агент дорожной одежды
	/// </summary>
	class CalculationMenuExtension : StoredFrameEditor
	{
		/// <summary>
		/// Конструктор по умолчанию
		/// </summary>
		[Obsolete]
		public CalculationMenuExtension()
		{
			TypeInitializer.Trigger();
		}

		/// <summary>
		/// Конструктор с параметрами
		/// </summary>
		/// <param name="propertyobject"></param> 
		public CalculationMenuExtension(CalculationDocument propertyobject)
			:
			base(propertyobject)
		{
			// Same TypeInitializer.Trigger call as the default constructor, made after the
			// document has been handed to the base class.
			TypeInitializer.Trigger();
		}

		/// <summary>
		/// Выполнить расчёт и вывести отчёт
		/// </summary>
		private void RunCalculation(CalculationSession session, string[] calculations, int reportType)
		{
			// When ResourceLookup.ltx(2940) is false the method returns without calculating,
			// reporting or showing anything.
			if (ResourceLookup.ltx(2940))
			{
				var generalCalculation = PavementUtilities.GetGeneralCalculation(session);

				// Nothing happens when no general calculation exists or the session settings are
				// empty, so such a session gives no message either.
				if (generalCalculation != null && session.GetSettings().GetCount() > 0)
				{
					// Only the group for the current revision is used; for example, a group of
					// three items yields three ConstructionLayer entries in the same order.
					var group = session.GetSettings().GetGroup(session.GetRevision());
					var layers = new List<ConstructionLayer>();
					for (int i = 0; i < group.GetCount(); i++)
					{
						var item = group.GetItem(i);
						// Each layer takes the item's material, thickness and length; the layer
						// type is the enum default and the last argument is always zero.
						layers.Add(new ConstructionLayer(item.Material, default(LayerType), item.Thickness, item.Length, 0d));
					}
					// The layer list is appended to the general calculation before
					// ExecuteCalculations runs on the same session.
					generalCalculation.AppendValue(ResourceLookup.lty(439742), layers);

					var result = new CalculationResult();
					PavementUtilities.ExecuteCalculations(session, calculations, result);

					// Any error suppresses the report: all errors are joined one per line into a
					// single message box with the Hand icon.
					if (result.HasErrors)
					{
						var errors = new StringBuilder();
						foreach (var error in result.GetErrors())
							errors.AppendLine(error);
						MessageBoxes.ShowMessageWithOptions(errors.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Hand);
					}
					else
					{
						var report = new CalculationReport();
						// reportType selects the result section; the menu items pass single-bit
						// values from 2 to 256, one per calculation kind.
						report.WriteResultSection(result, reportType);
					}
				}
			}
		}

		/// <summary>
		/// Меню для команд дорожной одежды 
		/// </summary>
		public override void PrepareMenu(string key, ToolStripMenuItem menu)
		{
			// The whole method, including base.PrepareMenu, is skipped when
			// ResourceLookup.ltx(2944) is false.
			if (ResourceLookup.ltx(2944))
			{
				System.Windows.Forms.ToolStripItem menuItem;

				// Base items are added before this class's items, and the library submenu
				// insertion below counts on them being present.
				base.PrepareMenu(key, menu);

            // The key is compared case-insensitively with UserPreferences.LogFileName; keys
            // matching neither this nor ProductKey get only the base items.
            if (key.Equals(UserPreferences.LogFileName, StringComparison.InvariantCultureIgnoreCase))
            {

                var solution = GetDocument() as CalculationSession;
					
				// Calculation commands are added only when the document is a CalculationSession,
				// and every lambda below captures that session.
				if (solution != null)
					{
						menuItem = menu.DropDownItems.Add(RoadBed.Properties.Resources.sAutoFill);
						menuItem.Click += (s, e) =>
                               {
                                   if (ResourceLookup.ltx(5400))
                                   {
                                   // Only frames that are GeneralCalculationEditor or LoadingPage
                                   // are committed; the first one that refuses is activated and
                                   // auto-fill stops, so the settings dialog never opens over
                                   // uncommitted input.
                                   var frames =
                                       GetStoredFrames(frame => frame is GeneralCalculationEditor || frame is LoadingPage);

									if (frames != null)
										foreach (var frame in frames)
											if (!frame.Commit())
											{
												frame.Activate();
												return;
											}
									// Cancelling the settings dialog leaves the calculation
									// untouched; on confirmation the five chosen values are
									// appended under their keys.
									if (RoadBedSettingsDialog.TryGetSelection(out var zone, out var category, out var locatiotype, out var progress, out var depth))
                                       {
                        var generalCalculation = 
                            PavementUtilities.GetGeneralCalculation(solution);
                        generalCalculation.AppendValue(ResourceLookup.lty(901108), zone);
                        generalCalculation.AppendValue(ResourceLookup.lty(901120), category);
                        generalCalculation.AppendValue(ResourceLookup.lty(901140), locatiotype);
                        generalCalculation.AppendValue(ResourceLookup.lty(901168), progress);
                        generalCalculation.AppendValue(ResourceLookup.lty(901198), depth);

												// Frames are re-initialised after the values are
												// written so they pick up the auto-filled data, then
												// the session is invalidated and change listeners
												// are notified.
												if (frames != null)
													foreach (var frame in frames)
														frame.Init();

												solution.Invalidate();
												
												Activate();
												OnChanged(new EventArgs());
											}
                                   }
								   };

						menu.DropDownItems.Add(new System.Windows.Forms.ToolStripSeparator());

						menuItem = menu.DropDownItems.Add(RoadBed.Properties.Resources.sLoadingsMenuItem);
						menuItem.Click += (s, e) =>
							  {
								  // Each calculation item runs only when every stored frame
								  // commits, so the calculation works on the edited values; only
								  // the name array and the report bit differ between items.
								  if (CommitStoredFrames())
									  RunCalculation(solution, new[] { ResourceLookup.lty(901208), ResourceLookup.lty(901250) }, 2);
							  };
						menuItem.Tag = key;
					
						menuItem = menu.DropDownItems.Add(RoadBed.Properties.Resources.sConstructionMenuItem);
						menuItem.Click += (s, e) =>
								   {
									   if (CommitStoredFrames())
										   RunCalculation(solution, new[] { ResourceLookup.lty(901292), ResourceLookup.lty(901334), ResourceLookup.lty(901376) }, 4);
								   };
						menuItem.Tag = key;

						menuItem = menu.DropDownItems.Add(RoadBed.Properties.Resources.sDeflectMenuItem);
						menuItem.Click += (s, e) =>
										   {
											   if (CommitStoredFrames())
												   RunCalculation(solution, new[] { ResourceLookup.lty(901428), ResourceLookup.lty(901470), ResourceLookup.lty(901512), ResourceLookup.lty(901564) }, 8);
										   };
						menuItem.Tag = key;

						menuItem = menu.DropDownItems.Add(RoadBed.Properties.Resources.sDisplMenuItem);
						menuItem.Click += (s, e) =>
										   {
											   if (CommitStoredFrames())
												   RunCalculation(solution, new[] { ResourceLookup.lty(901606), ResourceLookup.lty(901648), ResourceLookup.lty(901690), ResourceLookup.lty(901742) }, 16);
										   };
						menuItem.Tag = key;

						menuItem = menu.DropDownItems.Add(RoadBed.Properties.Resources.sBendMenuItem);
						menuItem.Click += (s, e) =>
										   {
											   if (CommitStoredFrames())
												   RunCalculation(solution, new[] { ResourceLookup.lty(901780), ResourceLookup.lty(901822), ResourceLookup.lty(901864), ResourceLookup.lty(901916) }, 32);
										   };
						menuItem.Tag = key;

						menuItem = menu.DropDownItems.Add(RoadBed.Properties.Resources.sStaticMenuItem);
						menuItem.Click += (s, e) =>
										   {
											   if (CommitStoredFrames())
												   RunCalculation(solution, new[] { ResourceLookup.lty(901952), ResourceLookup.lty(901994), ResourceLookup.lty(902036), ResourceLookup.lty(902088) }, 64);
										   };
						menuItem.Tag = key;
						
						menuItem = menu.DropDownItems.Add(RoadBed.Properties.Resources.sFrostMenuItem);
						menuItem.Click += (s, e) =>
										   {
											   if (CommitStoredFrames())
												   RunCalculation(solution, new[] { ResourceLookup.lty(902128), ResourceLookup.lty(902170), ResourceLookup.lty(902212), ResourceLookup.lty(902264) }, 128);
										   };
						menuItem.Tag = key;

						menuItem = menu.DropDownItems.Add(RoadBed.Properties.Resources.sDraningMenuItem);
						menuItem.Click += (s, e) =>
										   {
											   // Drainage has an extra ResourceLookup.ltx(5404)
											   // check and the longest list, eight calculation
											   // names, with report type 256.
											   if (ResourceLookup.ltx(5404))
											   {
												   if (CommitStoredFrames())
													   RunCalculation(solution, new[] { ResourceLookup.lty(902302), ResourceLookup.lty(902344), ResourceLookup.lty(902386), ResourceLookup.lty(902438), ResourceLookup.lty(902486), ResourceLookup.lty(902530), ResourceLookup.lty(902564), ResourceLookup.lty(902604) }, 256);
											   }
										   };
						menuItem.Tag = key;

						menu.DropDownItems.Add(new System.Windows.Forms.ToolStripSeparator());
						menuItem.Tag = key;

						menuItem = menu.DropDownItems.Add(RoadBed.Properties.Resources.sAdditionalCalculationSettings);
						menuItem.Click += (s, e) =>
										   {
											   // The session is invalidated only when the options
											   // dialog returns true.
											   if (CalculationOptionsDialog.EditCalculation(solution))
												   solution.Invalidate();
										   };
						menuItem.Tag = key;
					}

            }
				else if (key.Equals(UserPreferences.ProductKey, StringComparison.InvariantCultureIgnoreCase))
                {
						// Each library entry opens a dialog on two collections taken from solution
						// modules; when the dialog returns true, the second module is refreshed
						// and the matching Update hook runs.
						var libraryMenu = new ToolStripMenuItem(RoadBed.Properties.Resources.sLibraryMenu);

						menuItem = libraryMenu.DropDownItems.Add(RoadBed.Properties.Resources.sLoadingsLibrary);
						menuItem.Click += (s, e) =>
						{
							var properties = GetDocument().GetSolution();
							var loadingsProp = properties.CreateModule(ResourceLookup.lty(439838));
							var updatingProp = properties.CreateModule(ResourceLookup.lty(439858));

							if (LoadingsDialog.Choose(loadingsProp.GetObject<RoadBedCollection<Loading>>(), updatingProp.GetObject<RoadBedCollection<Loading>>()))
							{
								updatingProp.Refresh();
								UpdateLoadings();
							}
						};

						menuItem = libraryMenu.DropDownItems.Add(RoadBed.Properties.Resources.sReductionFactorsLibrary);
						menuItem.Click += (s, e) =>
						{
							var properties = GetDocument().GetSolution();
							var loadingsProp = properties.CreateModule(ResourceLookup.lty(439888));
							var updatingProp = properties.CreateModule(ResourceLookup.lty(439920));

							if (ReductionFactorsDialog.EditFactors(loadingsProp.GetObject<RoadBedCollection<ReductionFactors>>(), updatingProp.GetObject<RoadBedCollection<ReductionFactors>>()))
							{
								updatingProp.Refresh();
								UpdateReductionFactors();
							}
						};

						menuItem = libraryMenu.DropDownItems.Add(RoadBed.Properties.Resources.sMaterialsLibrary);
						menuItem.Click += (s, e) =>
						{
							var properties = GetDocument().GetSolution();
							var materialsProp = properties.CreateModule(ResourceLookup.lty(439784));
							var updatingProp = properties.CreateModule(ResourceLookup.lty(439806));

							if (MaterialLibraryDialog.ShowMaterialDialog(materialsProp.GetObject<RoadBedCollection<Material>>(), updatingProp.GetObject<RoadBedCollection<Material>>()))
							{
									updatingProp.Refresh();
									UpdateMaterials();
							}
						};

						libraryMenu.Tag = key;

						// The submenu goes before the last two items, so the menu must already
						// hold at least two, else Insert throws ArgumentOutOfRangeException; with
						// five items it lands at index 3.
						menu.DropDownItems.Insert(menu.DropDownItems.Count - 2, libraryMenu);
					}
				}
		}
		/// <summary>
		/// Обновить библиотеку нагрузок
		/// </summary>
		protected virtual void UpdateLoadings()
		{
		}
		/// <summary>
		/// Обновить библиотеку материалов
		/// </summary>
		protected virtual void UpdateMaterials()
		{
		}
		/// <summary>
		/// Обновить библиотеку коэффициентов часто повторяемости
		/// </summary>
		protected virtual void UpdateReductionFactors()
		{
		}
	}
}
