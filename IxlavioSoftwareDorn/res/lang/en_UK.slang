English
Ixlavio Dorn
New project
Open project
Save project
Save project as
Print preview
Print
Page setup
Export DXF
Exit

Project
Project data
Standard
Extras
Manual input
Arrangement
Reinforcement
Options
General
Language
Company
Info
Documentation

Approval
Internet
Website
E-mail
Software
Software info
Update


OK
Project data
Project name
Remark
Project number
Engineer
Date
Last change
Cancel
Design standard




Position
Position data
Name
Remark
Number
Max. joint width
Min. joint width
Height offset
Transverse movement (Q dowel)
Material
pcs.
mm
bars
Steel sleeve / dowel stainless A4
Plastic sleeve / dowel stainless A4
Plastic sleeve / dowel galvanised
Element
Connected elements
side
Element type
Sleeve in element
Concrete
Reinforcing steel
Length
Height
Depth
Concrete cover top
Concrete cover bottom

Left
Slab
Beam
Wall
Beam end face
Wall end face
Column
Right
Indirect support
Direct support
Loads
Line load
Uniform
Trapezoidal
Free input
Load distribution
Section
Length l
v Ed left
v Ed right
m
kN/m
Single load
V Ed
kN
Arrangement
Dowel arrangement
Enter reinforcement manually
dowel







Reinforcement
Additional reinforcement
Reinforcement at the dowel
Diameter Asx
Number Asx
Diameter Asy
Number Asy
Select language
German
English
French
Italian

Polish
Russian
Czech
Slovenian



Hungarian

Dutch
Croatian


Company data
Footer of the printout
Line
Software
Show news after a program update
Overview
Side view

Top view
Calculate

Sel.
Rank
Ready
Version
not decisive
not applicable
Project menu










Parts list

























Joint length

























Error

Note







V Ed


Max. dowel spacing














of dowels



Calculation
Pos.
Result
Shear dowel
type
Design basis

Connection









Automatic (internal)
Automatic arrangement
Fixed dowel spacing
Fixed number of dowels
Arrangement along the joint




Number of dowels






Materials
concrete cover
Fire protection
with fire protection sleeves
without fire protection
Joint








Mean effective depth
Section
Single load:
Dowels required
and
Design resistances
Steel failure
Concrete edge failure
Punching shear
Verification
Max. shear force
Utilisation
Min. dowel spacing
Min. edge distance



stirrups



Additional stirrup


Governing resistance
Spacings



A position with this name already exists. Please choose another name.

























File could not be opened

The project file could not be loaded.



fire protection sleeves

Designation










downwards
upwards







Reinforcement and drawings
All dimensions in mm, loads and resistances as design values


Quantity





























Transverse movement
not allowed (standard dowel)
allowed (Q dowel)
Element dimensions
Your program version is up to date.
Update
A newer program version is available. Install the update now?
New version available

Arrangement type
Administrator rights are required to install the update.
Selected dowel:
Left element
Right element
Transverse reinforcement
Apply concrete cover to all fields
Do you want to save the changes to the project?
Select the folder for the DXF export
Open the following file?
The file could not be found.
Dowel
Verification
Steel failure
Concrete edge failure
Splitting tension
Minimum dimensions
Support width
Support height
Invalid input value
With fire protection a concrete cover of 10 mm may not be sufficient. Please check the cover.
Apply the changes to the current position?


Select the diameter of the Asx reinforcement in the left element
Select the number of Asx bars in the left element
Select the diameter of the Asx reinforcement in the right element
Select the number of Asx bars in the right element
Select the number of Asy bars in the left element
Select the diameter of the Asy reinforcement in the right element
Select the number of Asy bars in the right element
Enter the project name
Enter a remark on the project
Enter the project number
Enter the name of the engineer
Select the project date
Select the date of the last change
Apply the project data
Enter the name of the position
Enter a remark on the position
Enter how many times this position occurs
Select the maximum joint width
Select the minimum joint width
Use dowels that allow transverse movement in the joint (Q dowels)
Select whether fire protection sleeves are required
Select the sleeve material
Select the dowel material
Select the type of the left element
Select the type of the right element
Indirect support on the left side
Indirect support on the right side
Direct support on the left side
Direct support on the right side
The sleeve is placed in the left element
The sleeve is placed in the right element
Select the concrete strength class of the left element
Select the concrete strength class of the right element
Enter the length of the elements along the joint in mm
Enter the width of the end face or column in mm
Enter the length of the right element in mm
Enter the height of the left element in mm
Enter the height of the right element in mm
Enter the height offset between the two elements in mm
Enter the depth of the left element in mm
Enter the top concrete cover of the left element in mm
Enter the top concrete cover of the right element in mm
Enter the bottom concrete cover of the left element in mm
Enter the bottom concrete cover of the right element in mm


Select the transverse reinforcement of the left element
Select the transverse reinforcement of the right element
Uniform line load over the whole joint length
Line load varying linearly from left to right
Line load entered freely in up to 8 sections
Enter the design value of the single load in kN
Select how the dowels are arranged along the joint
Enter the dowel spacing in m

Enter the number of dowels
Allow several dowels one above the other
Enter the additional reinforcement manually instead of calculating it
Select the design standard and confirm with OK

Select the language and confirm with OK
Preparing the printout, please wait ...
Start the calculation
Apply the entered concrete cover to all cover fields
Enter the side concrete cover in mm
sleeve
Add a new position to the project
Copy the current position
Delete the current position
New position
Copy position
Delete position
Include this position in the parts list
Include this position in Print all
Print all positions
Project
lb,net
Unsaved changes will be lost. Open the selected position?
Delete the selected position?

Please select an entry from the list.
Select a dowel in the list to show its results
Concrete cover side
(copy)
View direction
Please enter a valid value within the permitted range.







Fire protection
Parts list preview
Print parts list
For a wall the height is the height of the other element plus 300 mm
No internet connection
The online documents cannot be opened.

Please check your internet connection.

LD dowel material
Sleeve
Dowel
In parts list
Print
Start
End
Rows of dowels
Several dowels one above the other
length
Stainless steel A4
Plastic
Galvanised steel
Dowel spacing
Edge distance
Recent files
Legend
Check not satisfied
Check satisfied
Not decisive
Not checked (arrangement not possible)
Select a date
Minimum dimensions of the left element not met - choose another connection
Minimum dimensions of the right element not met - choose another connection
Minimum dimensions of both elements not met - choose another connection
Dutch (Belgium)
Licence
This program version expires on #date#. Please install the current version.
This program version has expired. Calculation is disabled. Please install the current version.
Tip
With fire protection sleeves the joint width must be at least 20 mm. The min. and max. joint widths are kept within the permitted range.
For walls a correction factor is applied in the calculation.
