/*
 * Writes the block control object, which has the fixed handle 1, through one shared instance. Its
 * count excludes the model-space and paper-space blocks that BlockSelector identifies, and those
 * two are written as separate handles after all other blocks.
 */
using System;
using System.Collections.Generic;

using BitStreams;
using ca;
using OwnedCodecs;
using Elvora.Dwg;

namespace DwgTableWriters
{
	class BlockControlWriter : OwnedObjectWriter
	{
		public const int FixedHandle = 1;
		public static readonly BlockControlWriter Instance;

		#region 构造函数
		static BlockControlWriter()
		{
			Instance = new BlockControlWriter();
		}
		#endregion

		/// <summary>
		/// 返回要写入的块记录数量
		/// </summary>
		/// <param name="obj"></param>
		/// <returns></returns>
		protected override int GetHandleCount(Object obj)
		{
			DwgBlocks tables = (DwgBlocks)obj;
			// Subtracts the two space blocks that the trailer loop skips, which requires both to
			// be in the table.
			return tables.Count - 2;
		}

		/// <summary>
		/// 写句柄段
		/// </summary>
		/// <param name="obj">要写入的对象</param>
		/// <param name="handles">对象字典</param>
		/// <param name="bw">位流P对象</param>
		protected override void WriteTrailerData(
			Object obj,
			Dictionary<Object, int> handles,
			BitWriter bw)
		{
			// Base handles come first, then each other block as a code 2 handle in table order,
			// and last model space and paper space as code 3.
			base.WriteTrailerData(obj, handles, bw);

			DwgBlocks tables = (DwgBlocks)obj;
			DwgBlock modelSpace, paperSpace;
			BlockSelector.GetSpaceBlocks(tables.Drawing, out modelSpace, out paperSpace);

			for (int i = 0; i < tables.Count; i++)
			{
				if (tables[i] == modelSpace || tables[i] == paperSpace)
					continue;

				bw.WriteHandle(2, handles[tables[i]]);
			}

			bw.WriteHandle(3, handles[modelSpace]);
			bw.WriteHandle(3, handles[paperSpace]);
		}

		#region 属性

		/// <summary>
		/// 返回对象的对象类型。
		/// </summary>
		public override short Type
		{
			get	{ return 48; }
		}
		#endregion

		/// <summary>
		/// 获取对象的句柄
		/// </summary>
		/// <param name="obj">要写入的对象</param>
		/// <param name="handles">对象字典</param>
		/// <returns>对象的句柄</returns>
		public override int GetHandle(Object obj, Dictionary<Object, int> handles)
		{
			// Returns 1 whatever the arguments, the same value as FixedHandle.
			return 1;
		}
	}
}
