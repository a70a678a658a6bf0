// Stand-in for iTextSharp 5, which the package registry does not serve: only the types and members
// that GenRequest's TUtil calls, each handing on to iTextSharp.LGPLv2.Core (aliased "lgpl" so that
// its own iTextSharp namespaces do not clash with these).
extern alias lgpl;
using System.IO;
using L = lgpl::iTextSharp.text;
using LP = lgpl::iTextSharp.text.pdf;

namespace iTextSharp.text
{
	/// <summary>
	/// Unlike iTextSharp's Rectangle, this one only keeps its four corners for SetSimpleColumn and
	/// has no width, height, border or colour members.
	/// </summary>
	public class Rectangle
	{
		internal readonly float Llx, Lly, Urx, Ury;
		public Rectangle( float llx, float lly, float urx, float ury )
		{
			Llx = llx; Lly = lly; Urx = urx; Ury = ury;
		}
	}

	/// <summary>
	/// Unlike iTextSharp's BaseColor, this one has no public constructor and BLACK is its only
	/// colour.
	/// </summary>
	public class BaseColor
	{
		internal readonly L.BaseColor Inner;
		BaseColor( L.BaseColor inner ) { Inner = inner; }
		public static readonly BaseColor BLACK = new BaseColor( L.BaseColor.Black );
	}

	public class Font
	{
		internal readonly L.Font Inner;
		internal Font( L.Font inner ) { Inner = inner; }
	}

	public static class FontFactory
	{
		public static Font GetFont( string fontname, float size, BaseColor color )
		{
			return new Font( L.FontFactory.GetFont( fontname, size, color.Inner ) );
		}
	}

	public static class Element
	{
		public const int ALIGN_LEFT = L.Element.ALIGN_LEFT;
		public const int ALIGN_CENTER = L.Element.ALIGN_CENTER;
	}

	public class Phrase
	{
		internal readonly L.Phrase Inner;
		public Phrase( string text, Font font ) { Inner = new L.Phrase( text, font.Inner ); }
	}

	public class Paragraph
	{
		internal readonly L.Paragraph Inner;
		public Paragraph( Phrase phrase ) { Inner = new L.Paragraph( phrase.Inner ); }
		public int Alignment
		{
			get { return Inner.Alignment; }
			set { Inner.Alignment = value; }
		}
	}
}

namespace iTextSharp.text.pdf
{
	public class PdfReader
	{
		internal readonly LP.PdfReader Inner;
		public PdfReader( byte[] pdf ) { Inner = new LP.PdfReader( pdf ); }
		public PdfReader( string fileName ) { Inner = new LP.PdfReader( fileName ); }
		public void Close() { Inner.Close(); }
	}

	public class PdfStamper
	{
		readonly LP.PdfStamper inner;
		public PdfStamper( PdfReader reader, Stream os ) { inner = new LP.PdfStamper( reader.Inner, os ); }
		public PdfContentByte GetOverContent( int pageNum ) { return new PdfContentByte( inner.GetOverContent( pageNum ) ); }
		public void Close() { inner.Close(); }
	}

	public class PdfContentByte
	{
		internal readonly LP.PdfContentByte Inner;
		internal PdfContentByte( LP.PdfContentByte inner ) { Inner = inner; }
	}

	public class ColumnText
	{
		readonly LP.ColumnText inner;
		public ColumnText( PdfContentByte canvas ) { inner = new LP.ColumnText( canvas.Inner ); }
		public void SetSimpleColumn( Rectangle rect ) { inner.SetSimpleColumn( rect.Llx, rect.Lly, rect.Urx, rect.Ury ); }
		public void AddElement( Paragraph element ) { inner.AddElement( element.Inner ); }
		public int Go() { return inner.Go(); }
	}
}
