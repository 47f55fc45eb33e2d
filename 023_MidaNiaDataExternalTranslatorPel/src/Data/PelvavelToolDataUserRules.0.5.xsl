<?xml version="1.0" encoding="utf-8"?>
<!-- The user rules the rules dialog (ECXslContextDialog) starts from: each Tool is copied, and the
     rules the dialog adds inside Tool (xsl:if tests and xsl:element results) come after the copy.
     The dialog reads and writes this file with its own parser: attributes in single quotes, and
     the characters less-than, greater-than and ampersand in them as entities. -->
<xsl:stylesheet version='1.0' xmlns:xsl='http://www.w3.org/1999/XSL/Transform'>
	<xsl:output method='xml' indent='yes'/>
	<xsl:template match='/MidaNia'>
		<MidaNia>
			<xsl:for-each select='Tool'>
				<Tool>
					<xsl:copy-of select='*'/>
				</Tool>
			</xsl:for-each>
		</MidaNia>
	</xsl:template>
</xsl:stylesheet>
